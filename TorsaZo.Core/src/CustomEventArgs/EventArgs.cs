/*
 * Generic event argument that carries one value of type T, set through the constructor or the
 * Object property.
 */
namespace TorsaZo.Core.CustomEventArgs
{
    using System;

    public class EventArgs<T> : System.EventArgs
    {

        private T m_object;
        public EventArgs()
        {
        }

        public EventArgs(T obj)
        {
            m_object = obj;
        }

        public T Object
        {
            get { return m_object; }
            set { m_object = value; }
        }
    }
}
