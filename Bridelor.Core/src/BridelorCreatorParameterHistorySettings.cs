/*
 * Holds one parameter's history-recording settings (an enable flag, save interval, retention
 * period and change filters) and raises PropertyChanged whenever a setter stores a different
 * value. Instances are serialized with Newtonsoft.Json; the Parent back-reference is left out of
 * the JSON, so it has to be reassigned after loading before ParentFullName shows a real name. Each
 * new instance gets a fresh Guid, which a deserialized ID value then overwrites through the public
 * setter.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Bridelor.Core;
/// <summary>
/// With IsReference, Json.NET writes an $id for each instance and emits $ref for later occurrences
/// of the same object, so shared settings stay shared after a round trip.
/// </summary>
[JsonObject(IsReference = true)]
public class BridelorCreatorParameterHistorySettings : INotifyPropertyChanged
{
    public BridelorCreatorParameterHistorySettings()
    {
        ID = Guid.NewGuid();
    }
    public event PropertyChangedEventHandler? PropertyChanged;
    private Guid _id;
    public Guid ID
    {
        get { return _id; }
        set
        {
            if(_id == value) return;
            _id = value;
            OnPropertyChanged();
        }
    }

    private BridelorCreatorParameter? _parent;
    [JsonIgnore]
    [Browsable(false)]
    public BridelorCreatorParameter? Parent
    {
        get { return _parent; }
        set
        {
            if (Equals(_parent, value)) return;
            _parent = value;
            // ParentFullName has no backing field, so bindings only learn that it changed through
            // this explicit notification, which is raised before the Parent notification itself.
            OnPropertyChanged(nameof(ParentFullName));
            OnPropertyChanged();
        }
    }
    [JsonIgnore]
    [Browsable(false)]
    public string ParentFullName
    {
        get
        {
            // A placeholder string is returned instead of null so display bindings always get
            // text.
            if (Parent == null) return "< parent null >";
            return Parent.FullName ;
        }
    }

    private bool _isEnabled;
    public bool IsEnabled
    {
        get { return _isEnabled; }
        set
        {
            if (_isEnabled == value) return;
            _isEnabled = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Defaults to 5 seconds between saves.
    /// </summary>
    private double _interval = 5d;
    [Description("The interval in seconds indicating how often the parameter will be saved to the database.")]
    [DisplayName("Interval")]
    public double Interval
    {
        get { return _interval; }
        set
        {
            // Exact double comparison, so even a tiny change in value raises a notification.
            if (_interval == value) return;
            _interval = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Defaults to 365 days of kept data.
    /// </summary>
    private int _retentionPeriod = 365;
    [Description("The number of days after which the data will be automatically deleted.")]
    [DisplayName("Retention Period")]
    public int RetentionPeriod
    {
        get { return _retentionPeriod; }
        set
        {
            if (_retentionPeriod == value) return;
            _retentionPeriod = value;
            OnPropertyChanged();
        }
    }

    private bool _onlyValueChanges = false;
    [Description("If set to true, the value will only be written when the value has changed.")]
    [DisplayName("Only Value Changes")]
    public bool OnlyValueChanges
    {
        get { return _onlyValueChanges; }
        set
        {
            if (_onlyValueChanges == value) return;
            _onlyValueChanges = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// The default of 0 means no minimum difference is set.
    /// </summary>
    private double _minimumDifferenceFromLastValue = 0;
    [Description("The minimum value that has to be different from the last value, before the value will be saved to the database.")]
    [DisplayName("Minimum Difference From Last Value")]
    public double MinimumDifferenceFromLastValue
    {
        get { return _minimumDifferenceFromLastValue; }
        set
        {
            if (_minimumDifferenceFromLastValue == value) return;
            _minimumDifferenceFromLastValue = value;
            OnPropertyChanged();
        }
    }

    protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
