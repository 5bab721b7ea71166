using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Xunit;

namespace TorsaZo.Tests
{
    public class ResourcesTests
    {
        // Every text and image of the resource parts is read through these classes; a key missing
        // from the embedded resources gives null, a missing or misnamed resource set throws.
        [Fact]
        public void EveryTranslationAndImage_IsFound_AndEveryFormatHelperFormats()
        {
            Type[] classes =
            {
                typeof(TorsaZo.Common.Resources.Translation),
                typeof(TorsaZo.ToolBC600.Resources.Translation), typeof(TorsaZo.ToolBC600.Resources.Images),
                typeof(TorsaZo.ToolBC700.Resources.Translation), typeof(TorsaZo.ToolBC700.Resources.Images),
                typeof(TorsaZo.ToolDefault.Resources.Translation), typeof(TorsaZo.ToolDefault.Resources.Images),
                typeof(TorsaZo.Resources.Translation), typeof(TorsaZo.Resources.Images),
            };
            foreach (Type type in classes)
            {
                foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Static)
                    .Where(p => p.PropertyType != typeof(CultureInfo)))
                {
                    Assert.True(property.GetValue(null) != null, type.FullName + "." + property.Name);
                }
                foreach (MethodInfo helper in type.GetMethods(BindingFlags.Public | BindingFlags.Static)
                    .Where(m => m.Name.EndsWith("Format") && m.ReturnType == typeof(string)))
                {
                    object[] args = helper.GetParameters().Select(p => (object)"x").ToArray();
                    Assert.False(string.IsNullOrEmpty((string)helper.Invoke(null, args)), type.FullName + "." + helper.Name);
                }
            }
            Assert.Equal("French", TorsaZo.Resources.Translation.fr);
            Assert.Equal("zh-CN", TorsaZo.Resources.Translation.zh_CN);
        }

        // The frame and diagnose viewers save a recording through this filter; a dialog refuses
        // any text that is not "description|pattern".
        [Fact]
        public void RecordSaveFilter_IsTakenByTheSaveDialog()
        {
            using (System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog())
            {
                dialog.Filter = TorsaZo.ToolDefault.Resources.Translation.FrvwSaveRecFilesFilteringMsgFormat(".rpb");
                Assert.EndsWith("|*.rpb", dialog.Filter);
            }
        }
    }
}
