/*
 * Represents a driver output that can be linked to two zone inputs, ZoneIn and ZoneInInv, and to
 * one parameter of the parent driver's sequence. The parameter link is found by searching
 * ParentDriver.ParentSequence.Parameters for a parameter whose DriverOutput is this object.
 * TooltipText and ParameterText build their text from the first match. IsParameterConnected runs
 * that search on every read, and RefreshIsParameterConnected announces ParameterText afterwards.
 */
using Newtonsoft.Json;
using Bridelor.Core;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;

namespace Bridelor.Core
{
    public class BridelorCreatorDriverOutput : BridelorCreatorDriverBase, INotifyPropertyChanged
    {
    private IBridelorCreatorZoneIn zoneIn;
    private IBridelorCreatorZoneIn zoneInInv;
    private bool isParameterConnected;

        public IBridelorCreatorZoneIn ZoneIn
    {
      get
      {
        return this.zoneIn;
      }
      set
      {
        // Both zone setters skip equal assignments and raise no change event.
        if (object.Equals(this.zoneIn, value))
          return;
        this.zoneIn = value;
      }
    }

    public IBridelorCreatorZoneIn ZoneInInv
    {
      get
      {
        return this.zoneInInv;
      }
      set
      {        
        if (object.Equals(this.zoneInInv, value))
          return;
        this.zoneInInv = value;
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
        // The trimmed 'inputdescription' attribute wins over 'description'. With neither key, the
        // result is empty.
        if (this.Attributes.ContainsKey("inputdescription") && this.Attributes.ContainsKey("inputdescription"))
          return this.Attributes["inputdescription"].Trim();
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
        // The value is recomputed on each read rather than returned from the stored field. Without
        // a parent driver, sequence or parameter list, it is false.
        if (this.ParentDriver != null && this.ParentDriver.ParentSequence != null && this.ParentDriver.ParentSequence.Parameters != null)
        {
          bool flag = this.ParentDriver.ParentSequence.Parameters.Any<BridelorCreatorParameter>(p => p.DriverOutput == this);
                    // Each read that reaches the search raises change events for TooltipText and
                    // ParameterText, so a bound view rereads both whenever this property is read.
                    if (this.PropertyChanged != null)
                    {
                        this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(TooltipText)));
                        this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(ParameterText)));
          }
          return flag;
        }
        return false;
      }
      set
      {
        if (this.isParameterConnected == value)
          return;
        // Only records the value in the backing field and raises no event. Reads go through the
        // search above.
        this.isParameterConnected = value;
      }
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
          // Uses the first matching parameter only. Its line and a newline go before the attribute
          // text that the helper adds.
          BridelorCreatorParameter correspondingParamter = this.ParentDriver.ParentSequence.Parameters.FirstOrDefault<BridelorCreatorParameter>(p => p.DriverOutput == this);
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
          // Gives 'Parameter "Name" is linked' for the first match, or an empty string when no
          // parameter links here.
          BridelorCreatorParameter bridelorCreatorParameter = this.ParentDriver.ParentSequence.Parameters.FirstOrDefault<BridelorCreatorParameter>(p => p.DriverOutput == this);
          if (bridelorCreatorParameter != null)
            text = text + "Parameter \"" + bridelorCreatorParameter.Name + "\" is linked";
        }
        return text;
      }
    }

    public void RefreshIsParameterConnected()
    {
      // Assigns through the setter, which raises no event, so ParameterText is announced below
      // after every refresh.
      if (this.ParentDriver != null && this.ParentDriver.ParentSequence != null && this.ParentDriver.ParentSequence.Parameters != null)
        this.IsParameterConnected = this.ParentDriver.ParentSequence.Parameters.Any<BridelorCreatorParameter>(p => p.DriverOutput == this);
      else
        this.IsParameterConnected = false;
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs("ParameterText"));
    }

    public event PropertyChangedEventHandler PropertyChanged;
    }
}
