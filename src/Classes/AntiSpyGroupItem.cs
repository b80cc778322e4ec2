/*
 * Combines several IAntiSpyItem children into one row. Reading is true when any child reads true,
 * and writing passes the same bool to each child in list order before raising one PropertyChanged
 * for the group itself.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AntiSpy.Interfaces;

namespace AntiSpy.Classes
{
    /// <summary>
    /// One row for several settings: on while any child is on, and writing sets every child.
    /// </summary>
    public class AntiSpyGroupItem : IAntiSpyItem, INotifyPropertyChanged
    {
        private List<IAntiSpyItem> children;

        public event PropertyChangedEventHandler PropertyChanged;

        public AntiSpyGroupItem(string label, List<IAntiSpyItem> children, bool optimalValue, string header)
        {
            this.Label = label;
            // The list is kept by reference, so later changes the caller makes to it also change
            // the group.
            this.children = children;
            this.OptimalValue = optimalValue;
            this.Header = header;
        }

        public string Label { get; private set; }

        public string Header { get; private set; }

        public bool OptimalValue { get; private set; }

        public bool Value
        {
            // An empty list reads false.
            get { return children.Any(child => child.Value); }
            set
            {
                foreach (IAntiSpyItem child in children)
                {
                    child.Value = value;
                }
                // Listeners on the group get this single event, not one per child.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
            }
        }

        public bool IsOK
        {
            // Checks only that children exist, not that their registry keys do.
            get { return children.Count > 0; }
        }
    }
}
