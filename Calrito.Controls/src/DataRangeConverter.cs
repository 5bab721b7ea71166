/*
 * Lets a property grid expand a value into sub-properties by always reporting that properties are
 * supported and returning the descriptors of DataRange, whatever value is passed.
 */
using System;
using System.ComponentModel;

namespace Calrito.Controls
{
    public class DataRangeConverter : TypeConverter
    {
        #region TypeConverter overrides

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            return TypeDescriptor.GetProperties(typeof(DataRange));
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        #endregion //TypeConverter overrides

    }
}
