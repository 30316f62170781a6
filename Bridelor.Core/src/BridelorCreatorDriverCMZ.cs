/*
 * Exposes a driver member tied to a CMZ object. Its display strings are built from the inherited
 * name, the parent driver's friendly name and the parsed attributes.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.DataAnnotations;

namespace Bridelor.Core
{
    public class BridelorCreatorDriverCMZ : BridelorCreatorDriverBase, INotifyPropertyChanged
    {
  public BridelorCreatorCMZ CMZ { get; set; }

    [JsonIgnore]
    [Browsable(false)]
    public string NameWithParenthesis
    {
      get
      {
        return "(" + this.Name + ")";
      }
    }

    public string NameFullyQualified
    {
      get
      {
        // Gives 'FriendlyName.variable' when a parent driver is set, and the bare variable name
        // otherwise. Variable must be set in both cases.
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
        // The trimmed 'hmidisplaytext' attribute wins over 'description'. With neither key, the
        // result is an empty string.
        if (this.Attributes.ContainsKey("hmidisplaytext") && this.Attributes.ContainsKey("hmidisplaytext"))
          return this.Attributes["hmidisplaytext"].Trim();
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
    public string TooltipText
    {
      get
      {
        return string.Empty;
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;
  }
}
