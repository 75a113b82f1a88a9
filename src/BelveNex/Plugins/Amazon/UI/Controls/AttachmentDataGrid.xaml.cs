/*
 * Code-behind for an attachment grid bound to AttachmentsCollection: the delete command drops the
 * file in the first selected row, and text-box buttons open the owning pane's expression builder.
 */
using System.Windows;
using System.Windows.Input;
using System.Collections.ObjectModel;
using BelveNex.Plugins.UI.WPF;
using System.Windows.Controls;
using BelveNex.Plugins.Amazon.Data;

namespace BelveNex.Plugins.Amazon.UI.Controls
{
    public partial class AttachmentDataGrid : UserControl
    {
        /// <summary>
        /// The owning pane sets this before any text-box button is clicked; while it is null,
        /// clicks do nothing.
        /// </summary>
        public ActivityPropertyPane ParentPropertyPane { get; set; }
        public ObservableCollection<AttachFile> AttachmentsCollection = new ObservableCollection<AttachFile>();

        public AttachmentDataGrid()
        {
            this.InitializeComponent();
            dataGrid.ItemsSource = this.AttachmentsCollection;
        }

        private void OnDeleteExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (dataGrid.SelectedCells.Count != 0)
            {
                // Only the row of the first selected cell is removed, even when cells in several
                // rows are selected.
                AttachmentsCollection.Remove(dataGrid.SelectedCells[0].Item as AttachFile);
            }
        }

        private void TextBox_ButtonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ParentPropertyPane.LaunchExpressionBuilder(sender);
            }
            catch { }
        }
    }
}
