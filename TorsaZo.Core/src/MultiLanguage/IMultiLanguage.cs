/*
 * A single Translate call for objects that support multiple languages.
 */
namespace TorsaZo.Core.MultiLanguage
{
    public interface IMultiLanguage
    {
        void Translate();
    }
}
