/*
 * Describes an in-out member of a driver. Its display text comes from the parsed attributes and
 * the variable's type.
 */
using Newtonsoft.Json;
using Bridelor.Core.PlcOpen;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Bridelor.Core
{
    public class BridelorCreatorDriverInOut : BridelorCreatorDriverBase, INotifyPropertyChanged
  {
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
        return this.Attributes.ContainsKey("description") && this.Attributes.ContainsKey("description") ? this.Attributes["description"].Trim() : string.Empty;
      }
    }

    [JsonIgnore]
    [Browsable(false)]
        public string InOrOutText
    {
      get
      {
        // The 'hardware' attribute is matched exactly, so only lowercase 'in' or 'out' gives a
        // prefix. Any other value, or a missing key, gives an empty string.
        if (this.Attributes.ContainsKey("hardware") && this.Attributes["hardware"] == "in")
          return "IN: ";
        if (this.Attributes.ContainsKey("hardware") && this.Attributes["hardware"] == "out")
          return "OUT: ";
        return string.Empty;
            }
    }

    [JsonIgnore]
    [Browsable(false)]
    public string DescriptionWithParenthesis
    {
      get
      {
        // Shows the variable's type element name rather than the description, so Variable and its
        // type must both be set.
        return "(" + this.Variable.type.ItemElementName.ToString() + ")";
      }
    }

    [JsonIgnore]
    [Browsable(false)]
    public string TooltipText
    {
      get
      {
        string baseTip = string.Empty;
        // Starts from an empty base, so the tooltip holds only what the helper builds from the
        // attributes.
        return BridelorDriverHelper.GetAttributesToolTipText(baseTip, this.Attributes);
      }
    }

    [JsonIgnore]
    [Browsable(false)]
    public bool IsReferenceGroup
    {
      get
      {
        // bool.TryParse accepts 'true' in any letter case. A missing, empty or unparsable value
        // reads as false.
        if (this.Attributes.ContainsKey("isreferencegroup") && !string.IsNullOrEmpty(this.Attributes["isreferencegroup"]))
        {
          string text = this.Attributes["isreferencegroup"];
          bool result;
          return bool.TryParse(text, out result) && result;
        }
                return false;
            }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    }
}
