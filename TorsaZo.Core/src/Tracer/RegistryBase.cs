using System;
using Microsoft.Win32;

namespace TorsaZo.Core.Tracer
{
    public abstract class RegistryBase : NotifyPropertyChanged
    {
        public abstract void Read();
        public abstract void Write();
        public abstract void Add();
        public virtual void Delete()
        {
        }

        //
        // read a single key value form the default configuration
        //
        protected T GetKeyValue<T>(RegistryKey regKey, String keyName)
        {
            // An empty key returns default(T), as does a missing value name; the cast throws if
            // the stored type differs from T.
            if (0 < regKey.ValueCount)
            {
                return (T)regKey.GetValue(keyName, default(T));
            }
            return default(T);
        }
        //
        // write a single key value to the default configuration
        //
        protected void SetKeyValue(RegistryKey regKey, String keyName, Object value, RegistryValueKind regKind)
        {
            regKey.SetValue(keyName, value, regKind);
        }
        //
        // create a new key value (for logger registry data only!) .
        //
        protected void CreateKeyValue(RegistryKey regKey, String keyName, Object value, RegistryValueKind regKind)
        {
            SetKeyValue(regKey, keyName, value, regKind);
        }
        //
        // delete a single key value (for logger registry data only!) .
        //
        protected void DeleteKey(RegistryKey regKey, String keyName)
        {
            // False suppresses the exception when the value does not exist.
            regKey.DeleteValue(keyName, false);
        }
    }
}
