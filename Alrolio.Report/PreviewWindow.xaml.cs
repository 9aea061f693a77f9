/*
 * Shows a FlowDocument in a scrolling reader and reports a print request: clicking print raises a
 * bubbling Print routed event, then closes the window, and closing detaches the document from the
 * viewer.
 */
using System.Windows;

namespace Alrolio.Report
{
    public partial class PreviewWindow
    {
        public static readonly RoutedEvent PrintEvent = EventManager.RegisterRoutedEvent("Print", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(PreviewWindow));
        public PreviewWindow(System.Windows.Documents.FlowDocument fdoc)
        {
            InitializeComponent();
            this.Viewer.Document = fdoc;
            this.Viewer.ViewingMode = System.Windows.Controls.FlowDocumentReaderViewingMode.Scroll;
        }
        /// <summary>
        /// Handlers are stored by the routed-event system under PrintEvent, not in a delegate
        /// field.
        /// </summary>
        public event RoutedEventHandler Print
        {
            add
            {
                AddHandler(PrintEvent, value);
            }
            remove
            {
                RemoveHandler(PrintEvent, value);
            }
        }
        public System.Windows.Documents.FlowDocument Document
        {
            get
            {
                return this.Viewer.Document;
            }
        }
        private void OnPrintClick(object sender, RoutedEventArgs e)
        {
            // Raised before Close, so handlers can still read Document; after OnClosed it returns
            // null.
            RaiseEvent(new RoutedEventArgs(PrintEvent));
            this.Close();
        }
        private void OnClosed(object sender, System.EventArgs e)
        {
            // A FlowDocument can have only one parent, so detaching it lets the document be shown
            // elsewhere.
            this.Viewer.Document = null;
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
