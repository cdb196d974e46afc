/*
 * Builds the window's sample data: two named sessions, each wrapping a view model whose Source
 * holds two departments with two employees each. SessionSource collects the sessions.
 * TempSessionModel pairs a name with a view model, and TempSessionViewModel exposes the department
 * list plus a notifying SelectedTarget. The button handler reaches into the first session's
 * departments to set their selection flags.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;

namespace XamOutLookBarTest
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// This field is created on the first read of SessionSource, so the constructor can Add to
        /// it without extra setup. Because it is an ObservableCollection, sessions added later
        /// raise CollectionChanged.
        /// </summary>
        private ObservableCollection<TempSessionModel> _sessionSource;

        public ObservableCollection<TempSessionModel> SessionSource
        {
            get
            {
                if (null == _sessionSource)
                {
                    _sessionSource = new ObservableCollection<TempSessionModel>();
                }
                return _sessionSource;
            }
        }

        public MainWindow()
        {
            this.InitializeComponent();
            var viewModel1 = new TempSessionViewModel()
            {
                Source = GetData1()
            };
            SessionSource.Add(new TempSessionModel() { Name = "Session1", ViewModel = viewModel1 });
            var viewModel2 = new TempSessionViewModel()
            {
                Source = GetData2()
            };
            SessionSource.Add(new TempSessionModel() { Name = "Session2", ViewModel = viewModel2 });

        }

        private ObservableCollection<Department> GetData1()
        {
            ObservableCollection<Department> _sourceData = new ObservableCollection<Department>();
            Department dept = new Department();
            dept.GroupName = "Group1";
            dept.GroupId = "1";
            dept.Employees.Add(new Employee() { EmployeeName = "Emp1" });
            dept.Employees.Add(new Employee() { EmployeeName = "Emp2" });
            // Only Group1 is preselected. GetData2 selects neither of its departments.
            dept.IsSelected = true;

            Department dept1 = new Department();
            dept1.GroupName = "Group2";
            dept1.GroupId = "2";
            dept1.Employees.Add(new Employee() { EmployeeName = "Emp3" });
            dept1.Employees.Add(new Employee() { EmployeeName = "Emp4" });

            _sourceData.Add(dept);
            _sourceData.Add(dept1);
            return _sourceData;
        }

        private ObservableCollection<Department> GetData2()
        {
            ObservableCollection<Department> _sourceData = new ObservableCollection<Department>();
            Department dept = new Department();
            dept.GroupName = "Group3";
            dept.GroupId = "3";
            dept.Employees.Add(new Employee() { EmployeeName = "Emp5" });
            dept.Employees.Add(new Employee() { EmployeeName = "Emp6" });


            Department dept1 = new Department();
            dept1.GroupName = "Group4";
            dept1.GroupId = "4";
            dept1.Employees.Add(new Employee() { EmployeeName = "Emp7" });
            dept1.Employees.Add(new Employee() { EmployeeName = "Emp8" });

            _sourceData.Add(dept);
            _sourceData.Add(dept1);
            return _sourceData;
        }

        /// <summary>
        /// Expects at least one session whose Source holds at least two departments, as the
        /// constructor builds; otherwise the indexing throws ArgumentOutOfRangeException. Example:
        /// Group1 starts selected, so the first click takes the else branch and sets Group2's flag.
        /// Nothing clears Group1's flag, so both departments end up selected.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (!SessionSource[0].ViewModel.Source[0].IsSelected)
            {
                SessionSource[0].ViewModel.Source[0].IsSelected = true;
            }
            else
            {
                SessionSource[0].ViewModel.Source[1].IsSelected = true;
            }
        }
    }

    /// <summary>
    /// A plain pair of a display name and a view model with no change notification. The constructor
    /// sets both once in an object initializer.
    /// </summary>
    public class TempSessionModel
    {
        public string Name
        {
            get;
            set;
        }

        public TempSessionViewModel ViewModel
        {
            get;
            set;
        }
    }

    public class TempSessionViewModel : INotifyPropertyChanged
    {
        private Department _selectedGroupTarget;

        public Department SelectedTarget
        {
            get
            {
                return _selectedGroupTarget;
            }
            set
            {
                // Notifies on every assignment, including when the same department is assigned
                // again.
                _selectedGroupTarget = value;
                OnPropertyChange("SelectedTarget");
            }
        }

        /// <summary>
        /// An auto-property that raises no notification. The constructor assigns it in the
        /// initializer, before the view model is added to SessionSource.
        /// </summary>
        public ObservableCollection<Department> Source
        {
            get;
            set;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChange(string name)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
