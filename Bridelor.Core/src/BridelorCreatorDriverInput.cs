/*
 * Represents a driver input that can be linked to a zone output and to one parameter of the parent
 * driver's sequence. The parameter link is not stored here. Instead, TooltipText, ParameterText
 * and RefreshIsParameterConnected each search ParentDriver.ParentSequence.Parameters for a
 * parameter whose DriverInput is this object, so all three need the driver and its sequence
 * attached. RefreshIsParameterConnected caches the result of that search in IsParameterConnected
 * and raises change events so a bound view rereads the computed text.
 */
using Newtonsoft.Json;
using Bridelor.Core;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;

namespace Bridelor.Core
{
    public class BridelorCreatorDriverInput : BridelorCreatorDriverBase, INotifyPropertyChanged
   {
    private IBridelorCreatorZoneOut zoneOut;
    private bool isParameterConnected;

        public IBridelorCreatorZoneOut ZoneOut
    {
      get
      {
        return this.zoneOut;
      }
      set
      {        
        // Equal assignments return early. No change event is raised either way.
        if (object.Equals(this.zoneOut, value))
          return;
        this.zoneOut = value;
      }
    }

    [JsonIgnore]
    [Browsable(false)]
    public string NameWithParenthesis
    {
      get
      {
        return "(" + this.Name + ")";
      }
    }

    [JsonIgnore]
    [Browsable(false)]
    public string NameFullyQualified
    {
      get
      {
        if (this.ParentDriver != null)
          return this.ParentDriver.FriendlyName + "." + this.Variable.name;
        return this.Variable.name;
      }
    }

    [JsonIgnore]
    [Browsable(false)]
    public string Description
    {
      get
      {
        // The trimmed 'outputdescription' attribute wins over 'description'. With neither key, the
        // result is empty.
        if (this.Attributes.ContainsKey("outputdescription") && this.Attributes.ContainsKey("outputdescription"))
          return this.Attributes["outputdescription"].Trim();
        return this.Attributes.ContainsKey("description") && this.Attributes.ContainsKey("description") ? this.Attributes["description"].Trim() : string.Empty;
      }
    }

    [JsonIgnore]
    [Browsable(false)]
    public string DescriptionWithParenthesis
    {
      get
      {
        return "(" + this.Description + ")";
      }
    }

    [JsonIgnore]
    [Browsable(false)]
    public bool IsParameterConnected
    {
      get
      {
        return this.isParameterConnected;
      }
      set
      {        
        // Only a real change raises PropertyChanged, so repeated refreshes with the same result
        // raise nothing.
        if (this.isParameterConnected == value)
          return;
        this.isParameterConnected = value;
        if (this.PropertyChanged != null)
          this.PropertyChanged(this, new PropertyChangedEventArgs("IsParameterConnected"));
      }
    }

    public void RefreshIsParameterConnected()
    {
      // Without a parent driver, sequence or parameter list, the input counts as unconnected.
      if (this.ParentDriver != null && this.ParentDriver.ParentSequence != null && this.ParentDriver.ParentSequence.Parameters != null)
        this.IsParameterConnected = this.ParentDriver.ParentSequence.Parameters.Any<BridelorCreatorParameter>(p => p.DriverInput == this);
      else
        this.IsParameterConnected = false;
            // ParameterText is computed on each read. This event is raised after every refresh,
            // even when IsParameterConnected did not change, so bound views reread it.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs("ParameterText"));
    }

    [JsonIgnore]
    [Browsable(false)]
    public string TooltipText
    {
      get
      {
        string baseTip = string.Empty;
        if (this.ParentDriver != null && this.ParentDriver.ParentSequence != null && this.ParentDriver.ParentSequence.Parameters != null)
        {
          // Uses the first matching parameter. Its line and a newline are placed before the
          // attribute text that the helper adds.
          BridelorCreatorParameter correspondingParamter = this.ParentDriver.ParentSequence.Parameters.FirstOrDefault<BridelorCreatorParameter>(p => p.DriverInput == this);
          if (correspondingParamter != null)
          {
            baseTip = baseTip + "Parameter '" + correspondingParamter.Name + "' is connected";
            baseTip += Environment.NewLine;
          }
        }
        return BridelorDriverHelper.GetAttributesToolTipText(baseTip, this.Attributes);
      }
    }

    [JsonIgnore]
    [Browsable(false)]
    public string ParameterText
    {
      get
      {
        string text = string.Empty;
        if (this.ParentDriver != null && this.ParentDriver.ParentSequence != null && this.ParentDriver.ParentSequence.Parameters != null)
        {
          // Runs the same search as TooltipText. Gives text like 'Parameter "Speed" is linked', or
          // an empty string when no parameter links here.
          BridelorCreatorParameter bridelorCreatorParameter = this.ParentDriver.ParentSequence.Parameters.FirstOrDefault<BridelorCreatorParameter>(p => p.DriverInput == this);
          if (bridelorCreatorParameter != null)
            text = text + "Parameter \"" + bridelorCreatorParameter.Name + "\" is linked";
        }
        return text;
      }
    }

    [JsonIgnore]
    [Browsable(false)]
    public BridelorCreatorDriverInputInterface InterfaceNeeded
    {
      get
      {
        if (this.Attributes.ContainsKey("interface"))
        {
          // The value is lowercased before matching, so 'stHmiSequence' and 'STHMISEQUENCE' both
          // map to stHmiSequence. An unlisted value or a missing key gives None.
          string lower = this.Attributes["interface"].ToLower();

          switch (lower)
          {
            case "stglobalinterface":
              return BridelorCreatorDriverInputInterface.stGlobalInterface;
            case "sthmiglobalinterface":
              return BridelorCreatorDriverInputInterface.stHmiGlobalInterface;
            case "sthardwarezoneinterface":
              return BridelorCreatorDriverInputInterface.stHardwareZoneInterface;
            case "sthmihardwarezone":
              return BridelorCreatorDriverInputInterface.stHmiHardwareZone;
            case "stsequenceinterface":
              return BridelorCreatorDriverInputInterface.stSequenceInterface;
            case "sthmisequence":
              return BridelorCreatorDriverInputInterface.stHmiSequence;
          }
        }
        return BridelorCreatorDriverInputInterface.None;
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;
  }
}
