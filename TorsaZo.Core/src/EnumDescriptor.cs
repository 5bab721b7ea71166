/*
 * Pairs an enum value with a display text that is looked up by the value's name. The lookup uses
 * the given resource manager, or Translation's by default, and falls back to the common
 * translation resources. Both constructors translate at once, ToString returns the translated
 * text, and Translate can be called again to refresh it.
 */
#region references

using System;
using System.Resources;
using TorsaZo.Resources;
using TorsaZo.Utils.Helpers;
using TorsaZo.Core.MultiLanguage;

#endregion

namespace TorsaZo.Core
{
    public class EnumDescriptor : IMultiLanguage
    {
        #region construction


        public EnumDescriptor(Enum enumValue)
        {
            m_enumValue = enumValue;
            m_resourceManager = Translation.ResourceManager;

            Translate();
        }

        public EnumDescriptor(Enum enumValue, ResourceManager resourceManager)
        {
            m_enumValue = enumValue;
            m_resourceManager = resourceManager;

            Translate();
        }


        #endregion


        #region properties


        public Enum EnumValue
        {
            get
            {
                return m_enumValue;
            }

            // Changing the value leaves Description alone: it keeps the text of the previous value
            // until Translate runs again.
            set
            {
                m_enumValue = value;
            }
        }


        public string Description
        {
            get
            {
                return m_description;
            }
        }


        public string Value
        {
            get
            {
                return m_enumValue.ToString();
            }
        }


        #endregion


        #region methods


        public void Translate()
        {
            m_description = TranslationHelper.GetResourceString(m_resourceManager, m_enumValue.ToString());

            // If the first lookup hands back the enum name unchanged, a second lookup is made in
            // the common resources, and its result is kept even when it is also the bare name. For
            // a value named X, a result of "X" from the first manager triggers the second lookup.
            if (m_description == m_enumValue.ToString())
            {
                m_description = TranslationHelper.GetResourceString(Common.Resources.Translation.ResourceManager, m_enumValue.ToString());
            }
        }


        public override string ToString()
        {
            return m_description;
        }


        #endregion


        #region fields


        private ResourceManager m_resourceManager;
        string m_description;
        Enum m_enumValue;


        #endregion
    }
}
