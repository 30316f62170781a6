using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Bridelor.Core
{
    /// <summary>
    /// One translated text: the language, the internal name the text is looked up by (a control
    /// name or a model path such as "HW1-S1-Start"), a readable name for editors and the text.
    /// Tag points back at the owning model item and is not saved.
    /// </summary>
    public class LanguageItem : INotifyPropertyChanged
    {
        private LanguageId m_id;
        private string m_internalSystemName;
        private string m_prettyName;
        private string m_text;

        public event PropertyChangedEventHandler PropertyChanged;

        public LanguageId ID
        {
            get => m_id;
            set
            {
                if (m_id == value)
                {
                    return;
                }
                m_id = value;
                OnPropertyChanged();
            }
        }

        public string InternalSystemName
        {
            get => m_internalSystemName;
            set
            {
                if (string.Equals(m_internalSystemName, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_internalSystemName = value;
                OnPropertyChanged();
            }
        }

        public string PrettyName
        {
            get => m_prettyName;
            set
            {
                if (string.Equals(m_prettyName, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_prettyName = value;
                OnPropertyChanged();
            }
        }

        public string Text
        {
            get => m_text;
            set
            {
                if (string.Equals(m_text, value, StringComparison.Ordinal))
                {
                    return;
                }
                m_text = value;
                OnPropertyChanged();
            }
        }

        [JsonIgnore]
        [Browsable(false)]
        public object Tag { get; set; }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
