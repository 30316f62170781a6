/*
 * Keeps a named, typed list of values and raises change events for its own properties and for its
 * items. The constructor creates Values and subscribes to its changes. That handler sets each
 * added item's Parent, subscribes to the item's events and records it in _attachedValues, so the
 * subscription can be undone on removal, replacement or reset. Item events are passed on to the
 * list's listeners, and a change of an item's Value also raises AllValues, whose text is rebuilt
 * from the items on each read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using Newtonsoft.Json;

namespace Bridelor.Core
{
    [JsonObject(IsReference = true)]
    public class BridelorParameterList : INotifyPropertyChanged
    {
        private string _name;
        private BridelorParameterListType _type;
        private ObservableCollection<BridelorParameterListValue> _values;
        private BridelorCreatorSequence _parentSequence;
        /// <summary>
        /// Items this list is subscribed to. A Reset event carries no old items, so this list is
        /// the only record of what to detach.
        /// </summary>
        private readonly List<BridelorParameterListValue> _attachedValues = new List<BridelorParameterListValue>();

        public event PropertyChangedEventHandler PropertyChanged;

        public BridelorParameterList()
        {
            // Initialize the Values property to ensure it is never null
            Values = new ObservableCollection<BridelorParameterListValue>();
            // Subscribing here, before any item exists, means items added later go through
            // Values_CollectionChanged and get their Parent set.
            Values.CollectionChanged += new NotifyCollectionChangedEventHandler(Values_CollectionChanged);
            Name = "Parameter List";
        }

        [DisplayName("Parameter List Name")]
        public string Name
        {
            get { return _name; }
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal)) return;
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        [DisplayName("List Type")]
        public BridelorParameterListType Type
        {
            get { return _type; }
            set
            {
                if (_type == value) return;
                _type = value;
                OnPropertyChanged(nameof(Type));
            }
        }

        [Browsable(false)]
        public ObservableCollection<BridelorParameterListValue> Values
        {
            get { return _values; }
            private set
            {
                if (object.Equals(_values, value)) return;
                _values = value;
                // AllValues is built from Values, so it is raised as well.
                OnPropertyChanged(nameof(AllValues));
                OnPropertyChanged(nameof(Values));
            }
        }

        /// <summary>
        /// Not written to JSON, so a deserialized list has no parent sequence until one is
        /// assigned.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        public BridelorCreatorSequence ParentSequence
        {
            get { return _parentSequence; }
            set
            {
                if (object.Equals(_parentSequence, value)) return;
                _parentSequence = value;
                OnPropertyChanged(nameof(ParentSequence));
            }
        }

        private void Values_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A Replace passes through this branch and the later Replace branch: the old item is
            // detached first, then the new one is attached.
            if ((e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Replace) && e.OldItems != null)
            {
                foreach (BridelorParameterListValue oldItem in e.OldItems)
                {
                    oldItem.PropertyChanged -= BridelorParameterList_PropertyChanged;
                    _attachedValues.Remove(oldItem);
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                foreach (var oldItem in _attachedValues)
                {
                    oldItem.PropertyChanged -= BridelorParameterList_PropertyChanged;
                }
                _attachedValues.Clear();
            }

            // Only the item at NewStartingIndex is attached; for example, adding to a list of two
            // items attaches Values[2].
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                // Subscribe to new items' PropertyChanged event
                Values[e.NewStartingIndex].PropertyChanged += new PropertyChangedEventHandler(BridelorParameterList_PropertyChanged);
                Values[e.NewStartingIndex].Parent = this;
                _attachedValues.Add(Values[e.NewStartingIndex]);
            }

            if(e.Action == NotifyCollectionChangedAction.Replace)
            {
                Values[e.NewStartingIndex].PropertyChanged += new PropertyChangedEventHandler(BridelorParameterList_PropertyChanged);
                Values[e.NewStartingIndex].Parent = this;   
                _attachedValues.Add(Values[e.NewStartingIndex]);
                // Replace also raises Values, passing the collection as the sender.
                PropertyChanged?.Invoke(sender, new PropertyChangedEventArgs("Values"));
            }
        }

        private void BridelorParameterList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Passes the item's own event on with the item as sender, so listeners on the list see
            // item property names.
            PropertyChanged?.Invoke(sender, e);
            if (e.PropertyName == "Value")
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("AllValues"));
            }
        }

        public override string ToString()
        {
            return Name;
        }

        public string AllValues
        {
            get
            {
                // Example: a value with Parameter named Speed and initial value 5, then a value
                // with Value 2.5, gives "P:Speed:5 | 2.5" once the trailing separator is cut; an
                // empty list gives an empty string.
                string allValues = string.Empty;
                foreach (var value in Values)
                {
                    if (value.Parameter != null)
                    {
                        allValues += "P:";
                        allValues += value.Parameter.Name;
                        allValues += ":";
                        allValues += value.Parameter.InitialValue;
                    }
                    else
                    {
                        allValues += value.Value.ToString();
                    }
                    allValues += " | ";
                }

                if (allValues.EndsWith(" | "))
                {
                    allValues = allValues.Remove(allValues.Length - 3); // Remove trailing separator
                }

                return allValues;
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
