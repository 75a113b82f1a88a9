/*
 * Code-behind for a generic name/value grid bound to NameValueList: the delete command removes the
 * first selected row, and both text-box buttons open the parent pane's expression builder.
 */
using System.Windows;
using System.Windows.Input;
using System.Collections.ObjectModel;
using BelveNex.Plugins.UI.WPF;
using System.Windows.Controls;
using BelveNex.Plugins.Amazon.Data;

namespace BelveNex.Plugins.Amazon.UI.Controls
{
    public partial class NameValueDataGrid : UserControl
    {
        public ActivityPropertyPane ParentPropertyPane { get; set; }
        /// <summary>
        /// The grid shows this exact instance, so callers edit it in place rather than assigning a
        /// new collection.
        /// </summary>
        public ObservableCollection<NameValueData> NameValueList = new ObservableCollection<NameValueData>();

        public NameValueDataGrid()
        {
            this.InitializeComponent();
            dataGrid.ItemsSource = this.NameValueList;
        }

        private void OnDeleteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (dataGrid.SelectedCells.Count != 0)
            {
                NameValueList.Remove(dataGrid.SelectedCells[0].Item as NameValueData);
            }
        }

        private void NameTextBox_ButtonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both buttons behave the same way, and exceptions from an unset pane or from the
                // builder are discarded.
                ParentPropertyPane.LaunchExpressionBuilder(sender);
            }
            catch { }
        }

        private void ValueTextBox_ButtonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ParentPropertyPane.LaunchExpressionBuilder(sender);
            }
            catch { }
        }
    }
}
