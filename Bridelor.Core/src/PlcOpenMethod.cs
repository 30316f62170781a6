/*
 * Stores a method signature (name, return type, parameter types and a flag for a variadic tail)
 * and renders it as display strings.
 */
using System.Collections.Generic;
using Bridelor.Core.PlcOpen;

namespace Bridelor.Core {

    public class PlcOpenMethod {
        public PlcOpenMethod(string name, ItemChoiceType1 returnType,IEnumerable<ItemChoiceType1> parameterTypes) {
            Name = name;
            ReturnType = returnType;
            ParameterTypes = parameterTypes;
            IsInfinite = false;
        }
        public PlcOpenMethod(string name, ItemChoiceType1 returnType, IEnumerable<ItemChoiceType1> parameterTypes,bool isInfinite) {
            Name = name;
            ReturnType = returnType;
            ParameterTypes = parameterTypes;
            IsInfinite= isInfinite;
        }
        public string Name { get; }

        bool IsInfinite { get; }
        /// <summary>
        /// Parameter type names are joined with ", " and upper-cased, then "*" is added when
        /// IsInfinite is set, so name F with parameters a and b gives F(A, B*).
        /// </summary>
        public string FullName => $"{Name}({string.Join(", ", ParameterTypes).ToUpper()}{(IsInfinite ? "*":string.Empty)})";

        [System.ComponentModel.Browsable(false)]
        public string ExampleCode => Name + "(" + string.Join(", _", ParameterTypes) + ")";
        public string Type => $"{ReturnType}".ToUpper();
        [System.ComponentModel.Browsable(false)]
        public ItemChoiceType1 ReturnType { get; }
        [System.ComponentModel.Browsable(false)]
        public IEnumerable<ItemChoiceType1> ParameterTypes { get; }
    }
}
