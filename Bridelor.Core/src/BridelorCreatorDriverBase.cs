/*
 * Wraps one PLCopen plain variable as a member of a creator driver and derives its name, identity
 * hash, attribute map and label from that variable. GetHashCode combines a name hash with a
 * type-shape hash, so members with the same name and the same type or array bounds hash alike.
 * Subclasses for inputs, outputs, in-outs, parameters and CMZ members add display text. ToString
 * picks its prefix by testing for those subclasses.
 */
using Newtonsoft.Json;
using Bridelor.Core.PlcOpen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Bridelor.Core
{
    public class BridelorCreatorDriverBase
    {
      private Dictionary<string, string> _attributes;
    private BridelorCreatorDriver _parentDriver;

    public BridelorCreatorDriverBase()
    {
      // This list is created only here and its setter is private, so callers add to it rather than
      // replace it, and it is not null after construction.
      this.RelatedParameters = new List<string>();
    }

    public varListPlainVariable Variable { get; set; }

    [JsonIgnore]
    [Browsable(false)]
    public string Name
    {
      get
      {
        // Returns an empty string, not null, when no variable is attached. NameHashCode and
        // GetHashCode rely on this.
        return this.Variable == null ? string.Empty : this.Variable.name;
      }
    }

    [JsonIgnore]
    [Browsable(false)]
    [Display(AutoGenerateField = false)]
    public int VariableHashCode
    {
      get
      {
        // The result depends on the type shape. With no variable it is 0, and with no type it is
        // the name's hash. A scalar gives its element name's hash. An array gives the base element
        // name's hash XORed with each dimension's lower and upper bound hashes, so the order of
        // dimensions does not change the result.
        if (this.Variable == null)
          return 0;
        if (this.Variable.type == null)
          return this.Variable.name.GetHashCode();
        if (this.Variable.type.Item is dataTypeArray)
        {
          var variableType = (dataTypeArray)this.Variable.type.Item;
          int num = 0;
          var itemElementName = variableType.baseType.ItemElementName;
          num = itemElementName.GetHashCode();
          var dimension = variableType.dimension;
          if (dimension != null)
          {
            for (int index = 0; index < dimension.Length; ++index)
            {
              num ^= dimension[index].lower.GetHashCode();
              num ^= dimension[index].upper.GetHashCode();
            }
          }
          return num;
        }
        return this.Variable.type.ItemElementName.GetHashCode();
      }
    }

    [JsonIgnore]
    [Browsable(false)]
    [Display(AutoGenerateField = false)]
    public int NameHashCode
    {
      get
      {
        return this.Name.GetHashCode();
      }
    }

    public override int GetHashCode()
    {
      int nameHash = this.NameHashCode;
      // With no variable the result is the empty name's hash XOR 0. With an untyped variable, both
      // halves are the same name hash and cancel to 0.
      int hash = nameHash ^ this.VariableHashCode;
      return hash;
    }

    [JsonIgnore]
    [Browsable(false)]
    [Display(AutoGenerateField = false)]
    public List<string> RelatedParameters { get; private set; }

    [JsonIgnore]
    [Browsable(false)]
    public Dictionary<string, string> Attributes
    {
      get
      {
        if (this._attributes == null)
        {
          this._attributes = new Dictionary<string, string>();
          // The map is parsed once from the variable held at the first read. Replacing Variable
          // later does not rebuild this cache.
          BridelorDriverHelper.ParseAttributes(this._attributes, this.Variable);
        }
        return this._attributes;
      }
    }

        [JsonIgnore]
        [Browsable(false)]
        public BridelorCreatorDriver ParentDriver
    {
      get
      {
        return this._parentDriver;
      }
      set
      {
        this._parentDriver = value;
      }
    }

    public Guid ParentDriverID
    {
      get
      {
        // Guid.Empty stands for no parent driver.
        return this._parentDriver == null ? Guid.Empty : this._parentDriver.ID;
      }
    }

    public override string ToString()
    {
      string prefix = string.Empty;
      var varBase = this;
      if (varBase is BridelorCreatorDriverInput)
        prefix = prefix + "In: ";
      else if (varBase is BridelorCreatorDriverInOut)
        prefix = prefix + "InOut: ";
      else if (varBase is BridelorCreatorDriverOutput)
        prefix = prefix + "Out: ";
      else if (varBase is BridelorCreatorDriverParameter)
        prefix = prefix + "Parameter: ";
      else if (varBase is BridelorCreatorDriverCMZ)
        prefix = prefix + "CMZ: ";
      // Assumes Variable is set. The result looks like 'Out: name [ELEMENT]', or for arrays 'In:
      // name [ARRAY OF ELEMENT]' followed by one '[lower..upper]' per dimension. There is no type
      // part when type is null.
      string text = prefix + this.Variable.name;
      if (this.Variable.type != null)
      {
        if (this.Variable.type.Item is dataTypeArray)
        {
          var variableType = (dataTypeArray)this.Variable.type.Item;
          text = text + " [ARRAY OF " + variableType.baseType.ItemElementName.ToString() + "]";
          var dimension = variableType.dimension;
          if (dimension != null)
          {
            for (int index = 0; index < dimension.Length; ++index)
              text = text + " [" + dimension[index].lower + ".." + dimension[index].upper + "]";
          }
        }
        else
          text = text + " [" + this.Variable.type.ItemElementName.ToString() + "]";
      }
      return text;
    }
  }
}
