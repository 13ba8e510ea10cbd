/*
 * A WinForms header control that shows one site's management server name and two rolling sparkline
 * charts, one for CPU percent and one for memory percent. Initialize must run first: it stores the
 * controller and site id, builds the two tables and starts a one-second System.Timers timer. Each
 * tick runs off the UI thread, fetches performance data from the site's service client, keeps it
 * in _serverPerformance, and marshals InvokeMethod onto the UI thread. InvokeMethod adds one point
 * to each table and rebinds both charts. Reset or any failed tick stops the timer, and
 * ToggleTimerState pauses or resumes it without rebuilding the data.
 */
using TaltaVo.Models;
using TaltaVo.Models.Response;
using ManagementToolbox.Controllers.Dashboard;
using ManagementToolbox.Providers.Utils;
using System;
using System.ComponentModel;
using System.Data;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using TimerType = System.Timers.Timer;

namespace ManagementToolbox.Controls.Analytics
{
    public class ManagementServerHeader : UserControl
    {
        protected static readonly log4net.ILog Logger = log4net.LogManager.GetLogger("ManagementServerHeader");
        /// <summary>
        /// Time of the newest row. Each new row moves it forward by one second instead of reading
        /// the clock, so the X values stay evenly spaced.
        /// </summary>
        private DateTime _dateTime;
        private TimerType _evtTimer;
        private DataTable _statisticsCpu;
        private DataTable _statisticsMem;
        /// <summary>
        /// Written on the timer thread and read by InvokeMethod on the UI thread.
        /// </summary>
        private ServerPerformanceModel _serverPerformance;
        /// <summary>
        /// Set by Initialize and cleared by Reset. It is checked on each tick and again in
        /// InvokeMethod, so a tick already in flight when Reset runs adds nothing.
        /// </summary>
        private bool _timerEnabled;
        private IDashboardViewController _controller;
        private Guid _siteId;

        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadLabel lb_header;
        private Telerik.WinControls.UI.RadLabel lb_sitename;
        private Telerik.WinControls.UI.RadLabel lb_performance;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_statl2;
        private Telerik.WinControls.UI.RadLabel memPercent;
        private Telerik.WinControls.UI.RadLabel lb_memory;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_statl;
        private Telerik.WinControls.UI.RadLabel lbstat;
        private Telerik.WinControls.UI.RadLabel lb_cpu;
        private System.Windows.Forms.Label lb_info;
        private System.Windows.Forms.ToolTip toolTip;

        public ManagementServerHeader()
        {
            InitializeComponent();
            _statisticsCpu = new DataTable();
            _statisticsMem = new DataTable();
        }

        public void Initialize(Guid siteId, IDashboardViewController controller)
        {
            _timerEnabled = true;
            _controller = controller;
            _siteId = siteId;
            // Indexed directly, unlike OnTimerTick, which checks ContainsKey first.
            lb_sitename.Text = _controller.Data.Sites[siteId].ManagementServer.Name;
            InitializeChartTimer();
        }

        /// <summary>
        /// The null-conditional calls make this do nothing before Initialize or after the timer was
        /// stopped. It leaves _timerEnabled unchanged.
        /// </summary>
        public void ToggleTimerState(bool start)
        {
            if (start)
            {
                _evtTimer?.Start();
                return;
            }

            _evtTimer?.Stop();
        }

        public void Reset()
        {
            _timerEnabled = false;
            if (_evtTimer != null)
            {
                _evtTimer.Stop();
                _evtTimer = null;
            }

            // Columns are cleared as well, so Initialize must run again before rows can be added.
            _statisticsCpu.Rows.Clear();
            _statisticsCpu.Columns.Clear();
            _statisticsMem.Rows.Clear();
            _statisticsMem.Columns.Clear();
        }

        private void InitializeChartTimer()
        {
            // The schema is cleared first so that a second Initialize does not add a duplicate
            // column, which DataTable would reject.
            _statisticsCpu.Rows.Clear();
            _statisticsCpu.Columns.Clear();
            _statisticsMem.Rows.Clear();
            _statisticsMem.Columns.Clear();
            _statisticsCpu.Columns.Add("CpuUsageRaw", typeof(double));
            _statisticsCpu.Columns.Add("Time", typeof(DateTime));
            // The memory table reuses the CPU column name so both charts bind the same member
            // names.
            _statisticsMem.Columns.Add("CpuUsageRaw", typeof(double));
            _statisticsMem.Columns.Add("Time", typeof(DateTime));
            _dateTime = DateTime.Now;
            // Only the CPU table gets ten zero rows, at start through start+9s. _dateTime ends at
            // start+10s, so the first real point is at start+11s.
            for (var i = 0; i < 10; i++)
            {
                var dtrow = _statisticsCpu.Rows.Add(0, _dateTime);
                _dateTime = _dateTime.AddSeconds(1);
            }

            _evtTimer = new TimerType(1000);
            _evtTimer.Elapsed += OnTimerTick;
            _evtTimer.Start();
            BindCpuChart();
            BindMemChart();
        }

        private void BindCpuChart()
        {
            // The Y axis is fixed at 0 to 100 so the values read as percents. DataBind copies the
            // current rows, which is why InvokeMethod calls DataBind after each add.
            chart_statl.DataSource = _statisticsCpu;
            //tell the chart which fields to bind to 
            chart_statl.Series[0].XValueMember = "Time";
            chart_statl.Series[0].YValueMembers = "CpuUsageRaw";
            chart_statl.ChartAreas[0].AxisY.Maximum = 100;
            chart_statl.ChartAreas[0].AxisY.Minimum = 0;
            chart_statl.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Seconds;
            chart_statl.DataBind();
        }

        private void BindMemChart()
        {
            chart_statl2.DataSource = _statisticsMem;
            //tell the chart which fields to bind to 
            chart_statl2.Series[0].XValueMember = "Time";
            chart_statl2.Series[0].YValueMembers = "CpuUsageRaw";
            chart_statl2.ChartAreas[0].AxisY.Maximum = 100;
            chart_statl2.ChartAreas[0].AxisY.Minimum = 0;
            chart_statl2.ChartAreas[0].AxisX.IntervalType = DateTimeIntervalType.Seconds;
            chart_statl2.DataBind();
        }

        private void OnTimerTick(object sender, ElapsedEventArgs e)
        {
            if (!_timerEnabled || IsDisposed || Disposing)
            {
                StopTimer();
                return;
            }

            try
            {
                // If the site is gone, the timer stops for good, and only Initialize creates a new
                // one.
                if (_controller.Data.Sites.ContainsKey(_siteId))
                {
                    var response = _controller.Data.Sites[_siteId].ServiceClient.GetSystemPerformance();
                    _serverPerformance = response.Performance;
                    // Invoke blocks this timer thread until InvokeMethod has run on the UI thread.
                    var invoke = new InvokeDelegate(InvokeMethod);
                    // Check if the control has been created and connected to 
                    // a native window handle.
                    if (IsHandleCreated)
                    {
                        if (!IsDisposed && !Disposing)
                        {
                            Invoke(invoke);
                        }
                    }
                }
                else
                {
                    StopTimer();
                }
            }
            catch (InvalidAsynchronousStateException ex)
            {
                StopTimer();
                Logger.Debug(ex);
            }
            catch (Exception ex)
            {
                StopTimer();
                Logger.Debug(ex);
            }
        }

        private void StopTimer()
        {
            if (_evtTimer != null)
            {
                // The handler is detached and the field nulled, so ToggleTimerState(true) cannot
                // restart this timer.
                _evtTimer.Elapsed -= OnTimerTick;
                _evtTimer?.Stop();
                _evtTimer = null;
            }
        }

        private void InvokeMethod()
        {
            if (_serverPerformance == null || !_timerEnabled)
            {
                return;
            }

            // Keeps a 60-row window. A row added and never accepted is removed outright by Delete,
            // so the count goes 60, 59, then back to 60.
            if (_statisticsCpu.Rows.Count == 60)
            {
                _statisticsCpu.Rows[0].Delete();
            }

            _dateTime = _dateTime.AddSeconds(1);
            var cpuValue = _serverPerformance.CpuUsagePercent;
            var dtrow = _statisticsCpu.Rows.Add(cpuValue, _dateTime);
            chart_statl.DataBind();

            // Convert.ToInt16 rounds, so 37.6 shows as "38%".
            lbstat.Text = Convert.ToInt16(cpuValue) + "%";
            if (_statisticsMem.Rows.Count == 60)
            {
                _statisticsMem.Rows[0].Delete();
            }

            // The double cast forces floating division. For example, 4,294,967,296 used of
            // 8,589,934,592 gives 50.
            var memValue = (double)_serverPerformance.MemoryUsageRaw / _serverPerformance.MemoryAvailableRaw *
                           100;
            var dtrow2 = _statisticsMem.Rows.Add(memValue, _dateTime);
            chart_statl2.DataBind();
            // Shows used over available in readable byte units, with up to two decimals on the
            // used value.
            memPercent.Text = StringFormatProvider.GetBytesReadable(_serverPerformance.MemoryUsageRaw, "0.##") +
                              " / " +
                              StringFormatProvider.GetBytesReadable(_serverPerformance.MemoryAvailableRaw, "0");
        }

        /// <summary>
        /// Dispose the Management Server Header control.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds only the tooltip. The timer stops through the IsDisposed check in
            // OnTimerTick.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: chart_statl (CPU) and chart_statl2 (memory) are 88x41 area charts with
        /// hidden axes, and each has a value label to its right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.lb_header = new Telerik.WinControls.UI.RadLabel();
            this.lb_sitename = new Telerik.WinControls.UI.RadLabel();
            this.lb_info = new System.Windows.Forms.Label();
            this.lb_performance = new Telerik.WinControls.UI.RadLabel();
            this.chart_statl2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.memPercent = new Telerik.WinControls.UI.RadLabel();
            this.lb_memory = new Telerik.WinControls.UI.RadLabel();
            this.chart_statl = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.lbstat = new Telerik.WinControls.UI.RadLabel();
            this.lb_cpu = new Telerik.WinControls.UI.RadLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lb_header)).BeginInit();
            this.lb_header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lb_sitename)).BeginInit();
            this.lb_sitename.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lb_performance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_statl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memPercent)).BeginInit();
            this.memPercent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lb_memory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_statl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbstat)).BeginInit();
            this.lbstat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lb_cpu)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_header
            // 
            this.lb_header.AutoSize = false;
            this.lb_header.Controls.Add(this.lb_sitename);
            this.lb_header.Dock = System.Windows.Forms.DockStyle.Left;
            this.lb_header.Font = new System.Drawing.Font("Segoe UI Light", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_header.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.lb_header.Location = new System.Drawing.Point(0, 0);
            this.lb_header.Name = "lb_header";
            this.lb_header.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.lb_header.Size = new System.Drawing.Size(529, 59);
            this.lb_header.TabIndex = 18;
            this.lb_header.Text = "Management Server";
            // 
            // lb_sitename
            // 
            this.lb_sitename.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_sitename.AutoSize = false;
            this.lb_sitename.Controls.Add(this.lb_info);
            this.lb_sitename.Font = new System.Drawing.Font("Segoe UI Semilight", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_sitename.ForeColor = System.Drawing.Color.DimGray;
            this.lb_sitename.Location = new System.Drawing.Point(229, -1);
            this.lb_sitename.Name = "lb_sitename";
            this.lb_sitename.Padding = new System.Windows.Forms.Padding(0, 2, 0, 5);
            this.lb_sitename.Size = new System.Drawing.Size(300, 66);
            this.lb_sitename.TabIndex = 0;
            this.lb_sitename.TextWrap = false;
            // 
            // lb_info
            // 
            this.lb_info.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_info.AutoSize = true;
            this.lb_info.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_info.ForeColor = System.Drawing.Color.Silver;
            this.lb_info.Location = new System.Drawing.Point(276, 28);
            this.lb_info.Name = "lb_info";
            this.lb_info.Size = new System.Drawing.Size(21, 13);
            this.lb_info.TabIndex = 2;
            this.lb_info.Text = "(i)";
            this.toolTip.SetToolTip(this.lb_info, "Management server");
            this.lb_info.Visible = false;
            // 
            // lb_performance
            // 
            this.lb_performance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_performance.AutoSize = false;
            this.lb_performance.BackColor = System.Drawing.Color.Transparent;
            this.lb_performance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_performance.ForeColor = System.Drawing.Color.DimGray;
            this.lb_performance.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lb_performance.Location = new System.Drawing.Point(615, 16);
            this.lb_performance.Name = "lb_performance";
            this.lb_performance.Padding = new System.Windows.Forms.Padding(0, 3, 0, 5);
            this.lb_performance.Size = new System.Drawing.Size(123, 28);
            this.lb_performance.TabIndex = 36;
            this.lb_performance.Text = "Performance";
            this.lb_performance.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
            // 
            // chart_statl2
            // 
            this.chart_statl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chart_statl2.BorderlineColor = System.Drawing.Color.SaddleBrown;
            this.chart_statl2.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisX.IsMarginVisible = false;
            chartArea1.AxisX.LineWidth = 0;
            chartArea1.AxisX.MaximumAutoSize = 100F;
            chartArea1.AxisX2.MaximumAutoSize = 100F;
            chartArea1.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY.IsMarginVisible = false;
            chartArea1.AxisY.MaximumAutoSize = 100F;
            chartArea1.AxisY.ScaleView.Zoomable = false;
            chartArea1.AxisY2.MaximumAutoSize = 100F;
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.BorderWidth = 0;
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 90F;
            chartArea1.InnerPlotPosition.Width = 100F;
            chartArea1.InnerPlotPosition.Y = 10F;
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 95F;
            chartArea1.Position.Width = 98F;
            chartArea1.Position.X = 1F;
            chartArea1.Position.Y = 3F;
            this.chart_statl2.ChartAreas.Add(chartArea1);
            this.chart_statl2.Location = new System.Drawing.Point(910, 9);
            this.chart_statl2.Name = "chart_statl2";
            series1.BorderColor = System.Drawing.Color.SaddleBrown;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            series1.IsVisibleInLegend = false;
            series1.Name = "Series1";
            this.chart_statl2.Series.Add(series1);
            this.chart_statl2.Size = new System.Drawing.Size(88, 41);
            this.chart_statl2.TabIndex = 35;
            // 
            // memPercent
            // 
            this.memPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.memPercent.AutoSize = false;
            this.memPercent.Controls.Add(this.lb_memory);
            this.memPercent.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memPercent.Location = new System.Drawing.Point(1002, 15);
            this.memPercent.Name = "memPercent";
            this.memPercent.Size = new System.Drawing.Size(125, 33);
            this.memPercent.TabIndex = 34;
            this.memPercent.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lb_memory
            // 
            this.lb_memory.AutoSize = false;
            this.lb_memory.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_memory.Location = new System.Drawing.Point(-1, 0);
            this.lb_memory.Margin = new System.Windows.Forms.Padding(0);
            this.lb_memory.Name = "lb_memory";
            this.lb_memory.Size = new System.Drawing.Size(84, 18);
            this.lb_memory.TabIndex = 1;
            this.lb_memory.Text = "Memory";
            // 
            // chart_statl
            // 
            this.chart_statl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chart_statl.BorderlineColor = System.Drawing.Color.DodgerBlue;
            this.chart_statl.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea2.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea2.AxisX.IsMarginVisible = false;
            chartArea2.AxisX.LineWidth = 0;
            chartArea2.AxisX.MaximumAutoSize = 100F;
            chartArea2.AxisX2.MaximumAutoSize = 100F;
            chartArea2.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea2.AxisY.IsMarginVisible = false;
            chartArea2.AxisY.MaximumAutoSize = 100F;
            chartArea2.AxisY.ScaleView.Zoomable = false;
            chartArea2.AxisY2.MaximumAutoSize = 100F;
            chartArea2.BackColor = System.Drawing.Color.White;
            chartArea2.BorderWidth = 0;
            chartArea2.InnerPlotPosition.Auto = false;
            chartArea2.InnerPlotPosition.Height = 90F;
            chartArea2.InnerPlotPosition.Width = 100F;
            chartArea2.InnerPlotPosition.Y = 10F;
            chartArea2.Name = "ChartArea1";
            chartArea2.Position.Auto = false;
            chartArea2.Position.Height = 95F;
            chartArea2.Position.Width = 98F;
            chartArea2.Position.X = 1F;
            chartArea2.Position.Y = 3F;
            this.chart_statl.ChartAreas.Add(chartArea2);
            this.chart_statl.Location = new System.Drawing.Point(744, 9);
            this.chart_statl.Name = "chart_statl";
            series2.BorderColor = System.Drawing.Color.DodgerBlue;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
            series2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(246)))), ((int)(((byte)(250)))));
            series2.IsVisibleInLegend = false;
            series2.Name = "Series1";
            this.chart_statl.Series.Add(series2);
            this.chart_statl.Size = new System.Drawing.Size(88, 41);
            this.chart_statl.TabIndex = 33;
            // 
            // lbstat
            // 
            this.lbstat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbstat.AutoSize = false;
            this.lbstat.Controls.Add(this.lb_cpu);
            this.lbstat.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbstat.Location = new System.Drawing.Point(836, 16);
            this.lbstat.Name = "lbstat";
            this.lbstat.Size = new System.Drawing.Size(56, 33);
            this.lbstat.TabIndex = 0;
            this.lbstat.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lb_cpu
            // 
            this.lb_cpu.AutoSize = false;
            this.lb_cpu.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_cpu.Location = new System.Drawing.Point(-1, 0);
            this.lb_cpu.Margin = new System.Windows.Forms.Padding(0);
            this.lb_cpu.Name = "lb_cpu";
            this.lb_cpu.Size = new System.Drawing.Size(56, 15);
            this.lb_cpu.TabIndex = 1;
            this.lb_cpu.Text = "CPU";
            // 
            // ManagementServerHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lb_header);
            this.Controls.Add(this.lb_performance);
            this.Controls.Add(this.memPercent);
            this.Controls.Add(this.chart_statl2);
            this.Controls.Add(this.chart_statl);
            this.Controls.Add(this.lbstat);
            this.DoubleBuffered = true;
            this.Name = "ManagementServerHeader";
            this.Size = new System.Drawing.Size(1127, 59);
            ((System.ComponentModel.ISupportInitialize)(this.lb_header)).EndInit();
            this.lb_header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lb_sitename)).EndInit();
            this.lb_sitename.ResumeLayout(false);
            this.lb_sitename.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lb_performance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_statl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memPercent)).EndInit();
            this.memPercent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lb_memory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_statl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbstat)).EndInit();
            this.lbstat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lb_cpu)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Parameterless delegate used to hand InvokeMethod to Control.Invoke.
        /// </summary>
        private delegate void InvokeDelegate();
    }
}
