// log4net takes its settings from the log4net section of Calvitia.exe.config (App.config).
[assembly: log4net.Config.XmlConfigurator]
