/*
 * Holds one department's data: a group name, an id, a list of employees, a selection flag and a
 * selected employee. PropertyChanged fires for IsSelected, GroupId and SelectedTarget, so bound
 * views can follow those values.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows;

namespace XamOutLookBarTest
{
    public class Department : INotifyPropertyChanged
    {
        private bool _isSelected;
        private string _groupName;
        private string _groupId;
        /// <summary>
        /// This field is created on the first read of Employees, so callers never see a null list.
        /// It is a plain List and not an observable collection.
        /// </summary>
        private IList<Employee> _employees;
        private Employee _selectedTarget;
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // The notification fires on every assignment, even when the new value equals the
                // old one.
                _isSelected = value;
                OnPropertyChange("IsSelected");
            }
        }

        public string GroupName
        {
            get
            {
                return _groupName;
            }
            set
            {
                _groupName = value;
            }
        }

        public string GroupId
        {
            get
            {
                return _groupId;
            }
            set
            {
                _groupId = value;
                OnPropertyChange("GroupId");
            }
        }

        /// <summary>
        /// The property is read-only, so callers fill the list with Add, as MainWindow does,
        /// instead of replacing it.
        /// </summary>
        public IList<Employee> Employees
        {
            get
            {
                if (null == _employees)
                {
                    _employees = new List<Employee>();
                }
                return _employees;
            }
        }

        public Employee SelectedTarget
        {
            get
            {
                return _selectedTarget;
            }
            set
            {
                _selectedTarget = value;
                OnPropertyChange("SelectedTarget");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the given name. The null check skips the call when there are
        /// no subscribers, because invoking a null delegate would throw.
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
