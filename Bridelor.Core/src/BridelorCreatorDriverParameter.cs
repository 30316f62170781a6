/*
 * Represents a driver member that stands for one sequence parameter. It keeps the linked
 * BridelorCreatorParameter together with its ID. Its display text comes from the 'hmidisplaytext'
 * attribute and the variable's initial value.
 */
using Newtonsoft.Json;
using Bridelor.Core.PlcOpen;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Bridelor.Core
{
    public class BridelorCreatorDriverParameter : BridelorCreatorDriverBase, INotifyPropertyChanged
   {
    private Guid paramterId;
    private BridelorCreatorParameter parameter;

    public Guid ParamterId
    {
      get
      {
        return this.paramterId;
      }
      set
      {
        // Equal IDs return early. No change event is raised.
        if (this.paramterId == value)
          return;
        this.paramterId = value;
      }
    }

        public BridelorCreatorParameter Parameter
    {
      get
      {
        return this.parameter;
      }
      set
      {        
        // Reassigning the same parameter returns before the ID is touched.
        if (object.Equals(this.parameter, value))
          return;
        // ParamterId follows the assigned parameter; assigning null leaves it unchanged.
        if (value != null)
          this.ParamterId = value.ID;
        this.parameter = value;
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
    public string Description
    {
      get
      {
        // Only 'hmidisplaytext' is used. Without it, the description is empty even when a
        // 'description' attribute exists.
        if (this.Attributes.ContainsKey("hmidisplaytext") && this.Attributes.ContainsKey("hmidisplaytext"))
        {
          // A simple initial value is appended, so the text ' Speed ' with initial value 10 gives
          // 'Speed, Initial value: 10'. Other kinds of initial value give only the trimmed text.
          if (this.Variable != null && this.Variable.initialValue != null && this.Variable.initialValue.Item != null)
          {
            var initValue = this.Variable.initialValue.Item as valueSimpleValue;
            if (initValue != null)
              return this.Attributes["hmidisplaytext"].Trim() + ", Initial value: " + initValue.value;
          }
          return this.Attributes["hmidisplaytext"].Trim();
        }
        return string.Empty;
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
        string baseTip = string.Empty;
        // The base is empty, so the tooltip is just the helper's attribute text.
        return BridelorDriverHelper.GetAttributesToolTipText(baseTip, this.Attributes);
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;
  }
}
