// Stand-in for the Windows service control manager (System.ServiceProcess), which Mono
// does not implement. Each service's status is kept in this process; every service
// starts Stopped.
using System;
using System.Collections.Generic;

namespace System.ServiceProcess
{
    /// <summary>
    /// Status of a service.
    /// </summary>
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4
    }

    /// <summary>
    /// Starts and stops a service by name.
    /// </summary>
    public class ServiceController : IDisposable
    {
        public ServiceController(string name)
        {
            _name = name;
        }

        public ServiceControllerStatus Status
        {
            get
            {
                ServiceControllerStatus status;
                return __statuses.TryGetValue(_name, out status) ? status : ServiceControllerStatus.Stopped;
            }
        }

        public void Start()
        {
            SetStatus(ServiceControllerStatus.Stopped, ServiceControllerStatus.Running);
        }

        public void Stop()
        {
            SetStatus(ServiceControllerStatus.Running, ServiceControllerStatus.Stopped);
        }

        public void Dispose()
        {
        }

        private void SetStatus(ServiceControllerStatus from, ServiceControllerStatus to)
        {
            if (Status != from)
            {
                throw new InvalidOperationException("Service " + _name + " is not " + from + ".");
            }
            __statuses[_name] = to;
        }

        private static readonly Dictionary<string, ServiceControllerStatus> __statuses =
            new Dictionary<string, ServiceControllerStatus>();
        private readonly string _name;
    }
}
