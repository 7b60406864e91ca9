using System.Windows;

namespace OfflineActivator
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // Set after InitializeComponent, so the bindings resolve against this view model.
            DataContext = new MainViewModel();
        }
    }
}
