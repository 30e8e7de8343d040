// log4net takes the loggers of Clases.Log (LoggerInfo, LoggerDebug, LoogerError) from the log4net section of Web.config.
[assembly: log4net.Config.XmlConfigurator(Watch = true)]
