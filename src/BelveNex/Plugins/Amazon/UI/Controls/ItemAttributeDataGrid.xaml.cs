/*
 * Code-behind for an item-attribute grid bound to NameValueList: Reset empties it row by row, the
 * delete command removes the first selected row, the name and value buttons open the parent pane's
 * expression builder, and a static helper lists the AttributeType names.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Collections.ObjectModel;
using BelveNex.Plugins.UI.WPF;
using System.Windows.Controls;
using BelveNex.Plugins.Amazon.Data;
using BelveNex.Plugins.Amazon.Actions;
using System.Collections.Generic;

namespace BelveNex.Plugins.Amazon.UI.Controls
{
    public partial class ItemAttributeDataGrid : UserControl
    {
        public ItemAttributeDataGrid()
        {
            this.InitializeComponent();
            dataGrid.ItemsSource = this.NameValueList;
        }

        public void Reset()
        {
            if (NameValueList.Count > 0)
            {
                // Removes index 0 once for each item counted up front, so the grid is notified of
                // each removal separately.
                for (int count = NameValueList.Count, i = 0; i < count; i++)
                {
                    NameValueList.RemoveAt(0);
                }
            }
        }


        public ActivityPropertyPane ParentPropertyPane { get; set; }
        /// <summary>
        /// The name is fully qualified because the using of System makes a bare Attribute ambiguous
        /// with System.Attribute.
        /// </summary>
        public ObservableCollection<BelveNex.Plugins.Amazon.Data.Attribute> NameValueList = new ObservableCollection<BelveNex.Plugins.Amazon.Data.Attribute>();

        private void OnDeleteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (dataGrid.SelectedCells.Count != 0)
            {
                NameValueList.Remove(dataGrid.SelectedCells[0].Item as BelveNex.Plugins.Amazon.Data.Attribute);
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

        /// <summary>
        /// Yields the AttributeType member names lazily, in the order Enum.GetNames returns them,
        /// which is by underlying value.
        /// </summary>
        public static IEnumerable<string> GetAttributeTypeNames()
        {
            foreach (string value in System.Enum.GetNames(typeof(AttributeType)))
            {
                yield return value;
            }
        }

    }
}
