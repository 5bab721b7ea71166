/*
 * Base class that gives subclasses a log4net logger, obtained either by type or by name, along
 * with the declaring type and a logging event field. The first constructor call in the process
 * runs BasicConfigurator and then removes the root appenders it added, so nothing is written until
 * other appenders are configured.
 */
using System;

using log4net;
using log4net.Config;
using log4net.Core;
using log4net.Util;
using log4net.Repository.Hierarchy;

using TorsaZo.Configuration.Definitions;

namespace TorsaZo.Logger
{
	public abstract class ILogger 
	{
		/// <summary>
		/// Static, so the configure-and-strip step runs once per process; it is set only after both
		/// calls succeed.
		/// </summary>
		private static bool m_ConfigLoaded;
		private log4net.ILog m_logger;
		protected Type declaringType;
		protected log4net.Core.LoggingEvent logEvent;

		#region "CTORS"
		public ILogger(Type aType)
        {
			try
			{
				if (!m_ConfigLoaded)
				{
					BasicConfigurator.Configure();
					//REMOVE CONSOLE LOGGING THAT CANNOT BE SUPPRESSED
					((Hierarchy) log4net.LogManager.GetRepository()).Root.RemoveAllAppenders();
					m_ConfigLoaded = true;
				}
				m_logger = log4net.LogManager.GetLogger(aType);
				declaringType =aType;
			}
			catch (Exception err)
			{
				throw new Exception("Error while initializing ILogger", err);
			}
		}
		
		public ILogger(Type aType, string aName)
        {
			try
			{
				if (!m_ConfigLoaded)
				{
					BasicConfigurator.Configure();
					//REMOVE CONSOLE LOGGING THAT CANNOT BE SUPPRESSED
					((Hierarchy) log4net.LogManager.GetRepository()).Root.RemoveAllAppenders();
					m_ConfigLoaded = true;
				}
				m_logger = log4net.LogManager.GetLogger(aName);
				declaringType = aType;
			}
			catch (Exception err)
			{
				throw new Exception("Error while initializing ILogger", err);
			}
		}
		#endregion

		#region public properties

		protected log4net.ILog Logger 
        {
			get { return m_logger; } 
			set { m_logger = value; }
		}
		#endregion
	}//end of ILogger
}//end of namespace
