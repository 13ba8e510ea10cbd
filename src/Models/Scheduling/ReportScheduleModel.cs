/*
 * Holds one scheduled report as a bindable object. Every setter except those of Id and SiteId
 * stores its value and then raises PropertyChanged through OnPropertyChanged, so a bound view
 * refreshes on change. The start and end dates are each kept as a DateTime and a string that are
 * set independently. The class has no validation or logic beyond this notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using TaltaVo.API.Client;
using TaltaVo.Models.Annotations;

namespace ManagementToolbox.Models.Scheduling
{
    /// <summary>
    /// Model for scheduled reports
    /// </summary>
    public class ReportScheduleModel : INotifyPropertyChanged
    {
        private Guid _id;
        private Guid _siteId;
        private int _rowNumber;
        private string _name;
        private string _emailTo;
        private DateTime _startDate;
        private string _startDateValue;
        private DateTime _endDate;
        private string _endDateValue;
        private string _frequency;
        private string _schedule;
        private string _saveStatusMessage;
        private string _timezone;
        private List<Guid> _reportRunIds;
        private bool _selected;
        private DeviceReportSubscription _reportOptions;
        private int _totalRuns;

        public ReportScheduleModel()
        {
        }

        /// <summary>
        /// Id and SiteId raise no change notification, so a view bound to them will not refresh
        /// when they are reassigned.
        /// </summary>
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public Guid SiteId
        {
            get { return _siteId; }
            set { _siteId = value; }
        }

        public int RowNumber
        {
            get { return _rowNumber; }
            set
            {
                // Setters store the value and then notify with no equality check, so assigning the
                // same value still raises PropertyChanged.
                _rowNumber = value;
                // The property name is passed as a literal, which overrides CallerMemberName, so
                // renaming a property means updating this string too or listeners will watch a
                // stale name.
                OnPropertyChanged("RowNumber");
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        public string EmailTo
        {
            get { return _emailTo; }
            set
            {
                _emailTo = value;
                OnPropertyChanged("EmailTo");
            }
        }

        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                _startDate = value;
                OnPropertyChanged("StartDate");
            }
        }

        /// <summary>
        /// StartDateValue is a separate string from StartDate, and setting either one leaves the
        /// other unchanged, so callers must keep the pair in step; the same holds for EndDate and
        /// EndDateValue.
        /// </summary>
        public string StartDateValue
        {
            get { return _startDateValue; }
            set
            {
                _startDateValue = value;
                OnPropertyChanged("StartDateValue");
            }
        }

        public DateTime EndDate
        {
            get { return _endDate; }
            set
            {
                _endDate = value;
                OnPropertyChanged("EndDate");
            }
        }

        public string EndDateValue
        {
            get { return _endDateValue; }
            set
            {
                _endDateValue = value;
                OnPropertyChanged("EndDateValue");
            }
        }

        public string Frequency
        {
            get { return _frequency; }
            set
            {
                _frequency = value;
                OnPropertyChanged("Frequency");
            }
        }

        public string Schedule
        {
            get { return _schedule; }
            set
            {
                _schedule = value;
                OnPropertyChanged("Schedule");
            }
        }

        public string SaveStatusMessage
        {
            get { return _saveStatusMessage; }
            set
            {
                _saveStatusMessage = value;
                OnPropertyChanged("SaveStatusMessage");
            }
        }

        public string Timezone
        {
            get { return _timezone; }
            set
            {
                _timezone = value;
                OnPropertyChanged("Timezone");
            }
        }

        /// <summary>
        /// Only replacing the list raises PropertyChanged; adding or removing Guids in the existing
        /// list notifies nothing.
        /// </summary>
        public List<Guid> ReportRunIds
        {
            get { return _reportRunIds; }
            set
            {
                _reportRunIds = value;
                OnPropertyChanged("ReportRunIds");
            }
        }

        public bool Selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                OnPropertyChanged("Selected");
            }
        }

        /// <summary>
        /// ReportOptions notifies only when the reference is replaced, not when members of the
        /// existing object change.
        /// </summary>
        public DeviceReportSubscription ReportOptions
        {
            get { return _reportOptions; }
            set
            {
                _reportOptions = value;
                OnPropertyChanged("ReportOptions");
            }
        }

        public int TotalRuns
        {
            get { return _totalRuns; }
            set
            {
                _totalRuns = value;
                OnPropertyChanged("TotalRuns");
            }
        }

        /// <summary>
        /// The event is null until a listener subscribes, which is why OnPropertyChanged checks it
        /// before invoking.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The method is virtual so a subclass can extend notification, and when it is called
        /// without an argument the compiler supplies the caller's member name.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate to a local means that a subscriber removing itself on another
            // thread between the null check and the call cannot cause a NullReferenceException.
            var handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
