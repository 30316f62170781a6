/*
 * Holds an application-side variable that lives only in memory and can be persisted under its name
 * through ItemInternSaver. With saving on, the constructor first tries to load a stored value and
 * falls back to the default. Every accepted Value assignment writes the new value back under the
 * same name. Value and GetValueSync return the same in-memory value. When no limits are given, a
 * primitive value's type supplies its own MinValue and MaxValue as limits.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

namespace Bridelor.Core
{
    [Serializable]
    public class ItemIntern : ItemVariable
    {
        private string m_name = string.Empty;
        private bool m_saving;
        private object m_value;
        private DateTime m_ValueTimeStamp;
        /// <summary>
        /// Fixed to "local" unless a caller sets ControllerAddress; no controller lookup is
        /// involved.
        /// </summary>
        private string controllerAddress = "local";

        internal ItemIntern()
        {
        }

        /// <summary>
        /// Adds an internal variable to the list
        /// </summary>
        /// <param name="Name">Name of the variable</param>
        /// <param name="DefaultValue">Defaul value</param>
        /// <param name="Saving">Saving in file or not</param>
        public ItemIntern(string Name, object DefaultValue, bool Saving)
        {
            syncContext = SynchronizationContext.Current;
            m_name = Name;

            m_saving = Saving;
            if (m_saving)
            {
                // TryLoad returns null both for a missing file and for a file that fails to
                // deserialize, so either case falls back to DefaultValue.
                object VarData = ItemInternSaver.TryLoad(m_name);
                if (VarData == null)
                {
                    m_value = DefaultValue;
                    m_ValueTimeStamp = DateTime.Now;
                }
                else
                {
                    m_value = VarData;
                    m_ValueTimeStamp = DateTime.Now;
                }
            }
            else
                m_value = DefaultValue;

            // Limits are filled only where still unset. Example: a DefaultValue of 5 (an int)
            // gives LimitMin -2147483648 and LimitMax 2147483647 from Int32's fields. A bool is
            // primitive but has no such fields, and a string is not primitive, so both keep null
            // limits.
            if (LimitMin == null || LimitMax == null)
            {
                Type vType = m_value.GetType();
                if (vType.IsPrimitive)
                {
                    if (LimitMax == null)
                    {
                        FieldInfo uFieldInfo = vType.GetField("MaxValue",
                            BindingFlags.Public | BindingFlags.Static);
                        if (uFieldInfo != null)
                            LimitMax = uFieldInfo.GetValue(null);
                    }
                    if (LimitMin == null)
                    {
                        FieldInfo uFieldInfo = vType.GetField("MinValue",
                            BindingFlags.Public | BindingFlags.Static);
                        if (uFieldInfo != null)
                            LimitMin = uFieldInfo.GetValue(null);
                    }
                }
            }
        }

        /// <summary>
        /// Adds an internal variable to the list with Limits
        /// </summary>
        /// <param name="Name">Name of the variable</param>
        /// <param name="DefaultValue">Defaul value</param>
        /// <param name="Saving">Saving in file or not</param>
        /// <param name="LimitMin">Minimum limit</param>
        /// <param name="LimitMax">Maximum limit</param>
        public ItemIntern(string Name, object DefaultValue, bool Saving, double LimitMin, double LimitMax)
        {
            m_name = Name;

            m_saving = Saving;
            if (m_saving)
            {
                object VarData = ItemInternSaver.TryLoad(m_name);
                if (VarData == null)
                    m_value = DefaultValue;
                else
                    m_value = VarData;
            }
            else
                m_value = DefaultValue;

            // The explicit limits are stored as doubles whatever the value's type, and no
            // type-derived limits are looked up in this constructor.
            this.LimitMin = LimitMin;
            this.LimitMax = LimitMax;
        }

        public override object Value
        {
            get
            {
                // A plain object instance prints as System.Object, so a bare new object()
                // placeholder is reported as an empty string instead of itself.
                if (string.Compare(m_value.ToString().ToLower(), "system.object") == 0)
                    return string.Empty;
                return m_value;
            }
            set
            {
                // A null value only raises a system alarm, and the assignment is skipped.
                if (value == null)
                {
                    AlarmServer.AddSystemAlarm("ItemIntern.Value set: value cannot be null (" + Name + ")");
                    return;
                }

                // The timestamp and value are updated before the change is raised, so handlers see
                // the new state; the old value is passed along for comparison.
                this.m_ValueTimeStamp = DateTime.Now;
                object oldValue = m_value;
                m_value = value;
                OnValueResultChanged(m_value, oldValue);

                // Each accepted assignment rewrites the file. The result of Save is not checked,
                // so a failed write changes only the in-memory value.
                if (m_saving)
                    ItemInternSaver.Save(m_name, m_value);
            }
        }

        public override object GetValueSync()
        {
            if (string.Compare(m_value.ToString().ToLower(), "system.object") == 0)
                return string.Empty;
            return m_value;
        }

        public override DateTime ValueTimeStamp
        {
            get
            {
                return m_ValueTimeStamp;
            }
            set
            {
                m_ValueTimeStamp = value;
            }
        }

        public override string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        public override ItemVariable[] ArrayElements
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Controller addresse
        /// </summary>
        public override string ControllerAddress
        {
            get
            {
                return controllerAddress;
            }
            set
            {
                controllerAddress = value;
            }
        }

        /// <summary>
        /// Constructing an ItemIntern registers it nowhere, unlike ItemOpc, whose override adds it
        /// to its controller.
        /// </summary>
        internal override void AddToInternalVariableList()
        {
            //nothing to do here
        }
    }
}
