/*
 * Code-behind for a metadata name/value grid bound to NameValueList: Reset empties it, the delete
 * command removes the first selected row, and the name and value buttons hand the clicked text box
 * to the parent pane's expression builder.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.Amazon.Constructs;

namespace BelveNex.Plugins.Amazon.UI.Controls
{
    public partial class MetaDataNameValueDataGrid : UserControl
    {
        /// <summary>
        /// The owning pane sets this; both button handlers depend on it and swallow the resulting
        /// exception while it is null.
        /// </summary>
        public ActivityPropertyPane ParentPropertyPane { get; set; }

        public void Reset()
        {
            if (NameValueList.Count > 0)
            {
                // The count is fixed at the start and index 0 is removed that many times, so two
                // entries produce two Remove notifications.
                for (int count = NameValueList.Count, i = 0; i < count; i++)
                {
                    NameValueList.RemoveAt(0);
                }
            }
        }

        public ObservableCollection<MetaData> NameValueList = new ObservableCollection<MetaData>();

        public MetaDataNameValueDataGrid()
        {
            this.InitializeComponent();
            dataGrid.ItemsSource = this.NameValueList;
        }

        private void OnDeleteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (dataGrid.SelectedCells.Count != 0)
            {
                NameValueList.Remove(dataGrid.SelectedCells[0].Item as MetaData);
            }
        }

        private void NameTextBox_ButtonClick(object sender, RoutedEventArgs e)
        {
            try
            {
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
