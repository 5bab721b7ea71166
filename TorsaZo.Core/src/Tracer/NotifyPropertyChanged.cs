/*
 * Gives subclasses OnPropertyChanged, which raises PropertyChanged with the given property name
 * only when a handler is subscribed.
 */
using System.ComponentModel;

namespace TorsaZo.Core.Tracer
{
	public abstract class NotifyPropertyChanged : INotifyPropertyChanged
	{
		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		protected void OnPropertyChanged( string propertyName )
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if( handler != null )
				handler.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
		}
	}
}
