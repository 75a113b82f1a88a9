/*
 * Code-behind for a grid that edits S3 ACL entries: the constructor binds the grid to ACLList, and
 * the delete command removes the item behind the first selected cell.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using BelveNex.Plugins.Amazon;
using BelveNex.Plugins.Amazon.Constructs.S3;

namespace BelveNex.Plugins.Amazon.UI.Controls
{
    public partial class ACLGrid : UserControl
    {
        public ACLGrid()
        {
            this.InitializeComponent();
            // Insert code required on object creation below this point.

            dataGrid.ItemsSource = this.ACLList;
        }

        /// <summary>
        /// The grid is bound to this instance once, in the constructor, so callers fill or clear it
        /// in place; a newly assigned collection would not reach the grid.
        /// </summary>
        public ObservableCollection<S3ACLConstruct> ACLList = new ObservableCollection<S3ACLConstruct>();

        private void OnDeleteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (dataGrid.SelectedCells.Count != 0)
            {
                ACLList.Remove(dataGrid.SelectedCells[0].Item as S3ACLConstruct);
            }
        }
    }
}
