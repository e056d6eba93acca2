/* Stand-in for the Windows Service Control Manager call that DRAVEVANSyslogReceiver.cs P/Invokes from
   advapi32.dll. Linux has no Service Control Manager: mono-service runs the service, so
   reporting a status has nobody to tell. Built as Bin/libadvapi32.so, where Mono finds it
   for "advapi32.dll". */
int SetServiceStatus(void *handle, void *serviceStatus)
{
	(void)handle;
	(void)serviceStatus;
	return 1;
}
