/*
 * Models one employee with a name, a selection flag that notifies listeners when it is set, and a
 * nested collection of further Employee objects, so employees can form a tree.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows;

namespace XamOutLookBarTest
{
    public class Employee : INotifyPropertyChanged
    {
        private bool _isSelected;
        private string _employeeName;
        /// <summary>
        /// This field is not created lazily and stays null until a caller assigns a collection. The
        /// constructions in MainWindow set only the name.
        /// </summary>
        private ObservableCollection<Employee> _employees;

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // Notifies on every set, including when the value is unchanged.
                _isSelected = value;
                OnPropertyChange("IsSelected");
            }
        }

        public string EmployeeName
        {
            get
            {
                return _employeeName;
            }
            set
            {
                _employeeName = value;
            }
        }

        public ObservableCollection<Employee> Employees
        {
            get
            {
                return _employees;
            }
            set
            {
                _employees = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when there is at least one subscriber, because invoking a
        /// null delegate would throw.
        /// </summary>
        private void OnPropertyChange(string name)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
