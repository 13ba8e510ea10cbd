#region

using ManagementToolbox.Components;
using ManagementToolbox.Controllers.Dialogs;
using ManagementToolbox.Enum;
using ManagementToolbox.Extensions;
using ManagementToolbox.Helpers;
using ManagementToolbox.Models;
using ManagementToolbox.Properties;
using Subro.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

#endregion

namespace ManagementToolbox.Views
{
    public class PasswordForm : Form
    {
        private List<PasswordUpdateModel> _hardwares;
        private TypeAssistant _typeAssistat;
        private BindingList<PasswordUpdateModel> _passwordObservable;
        private BindingList<PasswordUpdateModel> _filterHardware;
        private ObservableCollection<PasswordUpdateModel> _hardwareChanges;
        private bool _isFormLoaded;
        private Dictionary<int, string> _catchLoginMessage;
        private string _errorMsgForLogin;
        private bool _isSearchMode;
        private IPasswordDialogController _controller;
        private Guid _siteId;

        public ResultModel Result;

        private IContainer components;
        private Panel _bottomPanel;
        private Panel _mainPanel;
        private CustomDataGridView _dgvHardwares;
        private Label _lblManualTitle;
        private Label _lblNewPassword;
        private TextBox _tbxNewPassword;
        private Panel _randomPasswordPanel;
        private TextBox _tbNonAlphanumericCharacters;
        private CheckBox _requireSpecialCharCheckbox;
        private CheckBox _requireDigitCheckbox;
        private NumericUpDown _numericUpDown;
        private Label _lblPasswordLength;
        private Label _lblRandomTitle;
        private Panel _formBgPanel;
        private Label _lblConfirmPassword;
        private TextBox _tbxConfirmPassword;
        private Label _lblGeneratedPassword;
        private Label _lblNonAlphanumeric;
        private Label _lblCharacterTypes;
        private CheckBox _requireUcCheckbox;
        private CheckBox _requireLcCheckbox;
        private Button _btnApply2;
        private Button _btnDisselectAll;
        private Button _btnApply;
        private Button _btnSelectAll;
        private Label _passwordDidntMatch;
        private CustomProgressBar _progressBar2;
        private Label _lblPasswordStrengths;
        private Panel _manualStrengthPanel;
        private Label _lblManualStrengthTitle;
        private Panel _randomStrengthPanel;
        private Label _lblRandomStrengthTitle;
        private CustomProgressBar _progressBarRandom;
        private Label _lblRandomPasswordStrength;
        private FlowLayoutPanel _randomButtonsPanel;
        private FlowLayoutPanel _manualButtonsPanel;
        private TextBox _tbxRandomPassword;
        private Button _btnActionPanel;
        private Button _btnBack;
        private Button _btnClose;
        private Label _lblSyncSupported;
        private Label _lblSyncIcon;
        private Panel _formLayout;
        private CheckBox _chk_includeNoSelectectedDevices;
        private Panel _formBgPanel2;
        private Telerik.WinControls.UI.RadLabel _lblShowPassword;
        private Telerik.WinControls.UI.RadToggleSwitch _chkShowPassword;
        private Label _separator;

        private int _dataGridFormHeight = 740;
        private string MaskedValue = new string('●', 10);

        public PasswordForm()
        {
            InitializeComponent();
            _catchLoginMessage = new Dictionary<int, string>();
            _hardwareChanges = new ObservableCollection<PasswordUpdateModel>();
            _typeAssistat = new TypeAssistant(500);
            _typeAssistat.Idled += OnTypeAssistantIdled;
            SetupGridColumns(_dgvHardwares, false);
        }

        protected static readonly log4net.ILog Logger =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


        public void Initialize(Guid siteId, IPasswordDialogController controller,
            List<PasswordUpdateModel> hardwares)
        {
            _siteId = siteId;
            _controller = controller;
            _hardwareChanges.CollectionChanged += HardwareChanged;

            if (hardwares.Count == 1)
            {
                _btnSelectAll.Visible = false;
                _btnDisselectAll.Visible = false;
                _btnApply.Text = "Apply";
                _btnApply2.Text = "Apply";

                _dataGridFormHeight = 480;
            }
            else if (hardwares.Count < 10)
            {
                _dataGridFormHeight = 580;
            }

            _dgvHardwares.DataError += OnDataError;
            Height = _dataGridFormHeight;
            _hardwares = hardwares;
        }

        public void InitializeData(List<PasswordUpdateModel> hardwares)
        {
            _hardwares = hardwares;
            _passwordObservable = ConvertToBindingList();
            UpdateRandomPassword();
            _isFormLoaded = true;
        }

        public void ApplyDataBinding()
        {
            _dgvHardwares.DataSource = _passwordObservable;
            PrepareGroup(_dgvHardwares);
        }

        private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Logger.Error(e);
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            LoadingHelper.HideLoadingDialog(this, true);
            // Mono's grid repaints without end while its icon column keeps the width given before the
            // grid had a handle (and draws no text in cells padded above and below, hence the
            // side-only cell padding); sizing the column again here ends that.
            _dgvHardwares.Columns[2].Width = 24;
        }

        private void OnTypeAssistantIdled(object sender, EventArgs e)
        {
            Invoke(new MethodInvoker(delegate
            {
                if (ValidateForm())
                {
                    var strength = PasswordAdvisor.CheckStrength(_tbxNewPassword.Text);
                    UpdateStrengthText(strength, _lblPasswordStrengths, _progressBar2);
                }
            }));
        }

        private void SetupGridColumns(CustomDataGridView myDataGridView, bool extraGroup = false)
        {
            myDataGridView.AutoGenerateColumns = false;
            myDataGridView.AutoSize = true;
            myDataGridView.RowHeadersVisible = false;
            myDataGridView.AllowUserToResizeRows = false;

            #region checkbox

            var checkboxCol = new DataGridViewCheckBoxColumn
            {
                DataPropertyName = "Selected",
                Name = "",
                TrueValue = "True",
                FalseValue = "False",
                Resizable = DataGridViewTriState.False
            };

            var checkboxColumnIndex = myDataGridView.Columns.Add(checkboxCol);

            #endregion checkbox

            #region Hardware Name

            var nameCol = new DataGridViewTextBoxColumn
            {
                DataPropertyName = nameof(PasswordUpdateModel.RecordingServer),
                Name = "Hardware Name",
                Visible = false
            };

            var nameColIndex = myDataGridView.Columns.Add(nameCol);

            #endregion Hardware Name

            #region Syncronized Image

            DataGridViewImageColumn syncCol = new DataGridViewImageColumn();
            syncCol.DataPropertyName = nameof(PasswordUpdateModel.SyncIndicatorIcon);
            syncCol.Name = "";
            syncCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            syncCol.ImageLayout = DataGridViewImageCellLayout.Normal;
            var syncIndicator = myDataGridView.Columns.Add(syncCol);

            #endregion

            #region Hardware

            nameCol = new DataGridViewTextBoxColumn
            {
                DataPropertyName = "HardwareName",
                Name = "Hardware"
            };

            myDataGridView.Columns.Add(nameCol);

            #endregion Hardware

            #region URL

            nameCol = new DataGridViewTextBoxColumn
            {
                DataPropertyName = "HardwareUrl",
                Name = "URL"
            };

            var urlColumnIndex = myDataGridView.Columns.Add(nameCol);

            #endregion URL

            #region Username

            nameCol = new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Username",
                Name = "User name"
            };

            myDataGridView.Columns.Add(nameCol);

            #endregion Username

            #region Password

            nameCol = new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Password",
                Name = "Password"
            };

            var passwordColumnIndex = myDataGridView.Columns.Add(nameCol);

            #endregion Password

            #region Status

            nameCol = new DataGridViewTextBoxColumn
            {
                DataPropertyName = "ResponseCode",
                Name = "Status"
            };

            var columnIndex = myDataGridView.Columns.Add(nameCol);

            #endregion Status

            myDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            myDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;

            myDataGridView.Columns[0].Width = 55;
            myDataGridView.Columns[2].Width = 24;
            myDataGridView.Columns[3].Width = 250;
            myDataGridView.Columns[4].Width = 130;
            myDataGridView.Columns[5].Width = 100;
            myDataGridView.Columns[6].Width = 100;
        }

        private void HardwareChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }

        private void PrepareGroup(DataGridView myDataGridView)
        {
            var grouper = new DataGridViewGrouper(myDataGridView)
            {
                Options =
                {
                    ShowGroupName = false,
                    SelectRowsOnDoubleClick = false,
                    GroupSortOrder = SortOrder.None,
                    ShowCount = false
                }
            };

            var grouped = grouper.SetGroupOn(myDataGridView.Columns[1]);
            grouper.Options.StartCollapsed = false;
            grouper.DisplayGroup += OnDisplayGroup;

            myDataGridView.Columns[1].Visible = false;
            myDataGridView.Refresh();
        }

        private void OnDisplayGroup(object sender, GroupDisplayEventArgs e)
        {
            e.BackColor = Color.White;
            e.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            e.ForeColor = Color.Black;
        }

        private BindingList<PasswordUpdateModel> ConvertToBindingList()
        {
            var pwBinding = new BindingList<PasswordUpdateModel>();

            foreach (var item in _hardwares)
            {
                var hardware = item.CameraHardwareModel.Hardware;
                var selected = _passwordObservable?.Any(h => h.CameraHardwareModel.Hardware.Equals(hardware) &&
                                                             h.Selected) ??
                               !_isFormLoaded;
                var hardwarePassword = GetHardwarePassword(item);

                var synSupported = CommonHelper.IsSyncAvailable(item.CameraBrand, item.ModelName);

                ApplyStatusIcon(item, selected);

                var hardwareInfo = (PasswordUpdateModel) item.Clone();
                hardwareInfo.Selected = selected;
                hardwareInfo.Password = MaskedValue;
                hardwareInfo.PasswordPlainText = hardwarePassword;
                hardwareInfo.SyncIndicatorIcon = synSupported ? Resources.CanUpdateDevice05 : Resources.empty;
                hardwareInfo.SyncSupported = synSupported;
                pwBinding.Add(hardwareInfo);
            }

            return pwBinding;
        }

        private string GetHardwarePassword(PasswordUpdateModel hardware)
        {
            if (!string.IsNullOrEmpty(hardware.PasswordPlainText))
            {
                return hardware.PasswordPlainText;
            }

            hardware.PasswordPlainText = _controller.Passwords.GetHardwarePassword(hardware.CameraHardwareModel.Hardware);
            return hardware.PasswordPlainText;
        }

        private void OnCloseClicked(object sender, EventArgs e)
        {
            Close();
        }

        private void OnRequireDigitChecked(object sender, EventArgs e)
        {
            OnPasswordRequirementChanged();
        }

        private void OnRequireUpperCaseChecked(object sender, EventArgs e)
        {
            OnPasswordRequirementChanged();
        }

        private void OnRequireLowerCaseChecked(object sender, EventArgs e)
        {
            OnPasswordRequirementChanged();
        }

        private void OnPasswordRequirementChanged()
        {
            if (!_requireDigitCheckbox.Checked && !_requireLcCheckbox.Checked && !_requireUcCheckbox.Checked)
            {
                _requireUcCheckbox.Checked = true;
            }

            UpdateRandomPassword();
        }

        private void OnSpecialCharChecked(object sender, EventArgs e)
        {
            _tbNonAlphanumericCharacters.Enabled = _requireSpecialCharCheckbox.Checked;
            UpdateRandomPassword();
        }

        private void OnNumericUpDownValueChanged(object sender, EventArgs e)
        {
            UpdateRandomPassword();
        }

        private void OnNewPasswordChanged(object sender, EventArgs e)
        {
            _passwordDidntMatch.Hide();
        }

        private void OnConfirmPasswordChanged(object sender, EventArgs e)
        {
            _passwordDidntMatch.Hide();
            _typeAssistat.TextChanged();
        }

        private void UpdateRandomPassword()
        {
            _tbxRandomPassword.Text = GenerateRandomPassword();
            var strength = PasswordAdvisor.CheckStrength(_tbxRandomPassword.Text);
            UpdateStrengthText(strength, _lblRandomPasswordStrength, _progressBarRandom);
        }

        private string GenerateRandomPassword()
        {
            var options = new PasswordOptions()
            {
                RequiredLength = Convert.ToInt32(_numericUpDown.Value),
                RequireDigit = _requireDigitCheckbox.Checked,
                RequireLowercase = _requireLcCheckbox.Checked,
                RequireUppercase = _requireUcCheckbox.Checked,
                RequiredUniqueChars = 4,
                RequireNonAlphanumeric = _requireSpecialCharCheckbox.Checked,
                NonAlphanumericCharacters = _requireSpecialCharCheckbox.Text
            };

            var password = _controller.Passwords.GenerateRandomPassword(options);

            return password;
        }

        private void OnSelectAllClicked(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SelectOrDeselectAllRows(select: true, apply: false);
            Cursor = Cursors.Default;
        }

        private void OnSelectAndApplyClicked(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SelectOrDeselectAllRows(select: true, apply: true);
            Cursor = Cursors.Default;
        }

        private void OnDeselectClicked(object sender, EventArgs e)
        {
            if (!ValidateForm())
            {
                return;
            }

            Cursor = Cursors.WaitCursor;
            SelectOrDeselectAllRows(select: false, apply: false);
            Cursor = Cursors.Default;
        }

        private void OnDeselectAndApplyClicked(object sender, EventArgs e)
        {
            if (!ValidateForm())
            {
                return;
            }

            Cursor = Cursors.WaitCursor;
            SelectOrDeselectAllRows(select: false, apply: true);
            Cursor = Cursors.Default;
        }

        private void SelectOrDeselectAllRows(bool select, bool apply)
        {
            _catchLoginMessage.Clear();

            var totalSelected = _passwordObservable.Count(x => x.Selected);
            
            if (apply)
            {
                // when applying to the selection with no hardware selected, show warning
                if (totalSelected == 0)
                {
                    var result = Notification.ShowDialog(this, MSG.SELECT_ONE_HARDWARE_ERROR,
                        MSG.GENERAL_NOTIFICATION_HEADER);
                    return;
                }
            }


            foreach (DataGridViewRow row in _dgvHardwares.Rows.Cast<DataGridViewRow>().ToList())
            {
                if (row.DataBoundItem is GroupRow groupRow)
                {
                    if (!groupRow.Collapsed) continue;

                    var groupIndex = groupRow.Index;
                    var hardwares = groupRow.GetPrivateFieldValue<List<object>>("_values");
                    foreach (var item in hardwares)
                    {
                        groupIndex += 1;
                        if (item is PasswordUpdateModel myModel)
                        {
                            if (!myModel.Selected && apply)
                            {
                                RemovePasswordChange(myModel);
                            }
                            else
                            {
                                UpdateHardwarePassword(myModel, select, groupIndex);
                            }
                        }
                    }
                }
                else
                {
                    if (row.DataBoundItem is PasswordUpdateModel rowModel)
                    {
                        if (!rowModel.Selected && apply)
                        {
                            RemovePasswordChange(rowModel);
                        }
                        else
                        {
                            UpdateHardwarePassword(rowModel, select, row.Index);
                        }
                    }
                }
            }

            _btnActionPanel.Enabled =
                _passwordObservable.Count(x => x.Dirty) > 0;

            _dgvHardwares.Refresh();
        }

        private void UpdateHardwarePassword(PasswordUpdateModel row, bool select, int index)
        {
            var newPassword = select ? GenerateRandomPassword() : _tbxNewPassword.Text;

            if (row.PasswordPlainText.Equals(newPassword))
            {
                row.PasswordUpdated = string.Empty;
                row.Dirty = false;
                return;
            }

            var login = row.Username;
            if (!LoginSameAsNewPass(login, newPassword))
            {
                _catchLoginMessage[index] = _errorMsgForLogin;
                row.PasswordUpdated = _errorMsgForLogin;
                row.Dirty = false;
                return;
            }

            if (row.CameraBrand.ToLower().Contains("axis"))
            {
                if (row.ModelName.ToLower().Contains("c5535"))
                {
                    if (!MatchPasswordCriteriaForAxisC5535(login, newPassword))
                    {
                        _catchLoginMessage[index] = _errorMsgForLogin;
                        row.PasswordUpdated = _errorMsgForLogin;
                        row.Dirty = false;
                        return;
                    }
                }
            }

            if (row.CameraBrand.ToLower().Contains("canon"))
            {
                if (!MatchPasswordCriteriaForCanon(login, newPassword))
                {
                    _catchLoginMessage[index] = _errorMsgForLogin;
                    row.PasswordUpdated = _errorMsgForLogin;
                    row.Dirty = false;
                    return;
                }
            }

            row.PasswordUpdated = newPassword;
            row.Dirty = true;
        }

        private void RemovePasswordChange(PasswordUpdateModel row)
        {
            if (!row.Dirty)
            {
                row.PasswordUpdated = string.Empty;
            }
        }

        private bool MatchPasswordCriteriaForAxisC5535(string login, string newPassword)
        {
            if (!MinLength(newPassword, 4))
            {
                return false;
            }

            if (!MaxLength(newPassword, 8))
            {
                return false;
            }

            if (!LoginSameAsNewPass(login, newPassword))
            {
                return false;
            }

            var containsDoubleQuotation = new Regex("\"");
            var containsOnlyDigits = new Regex("^[0-9]{4,8}$");

            // Axis passwords cannot contain the characters " (double quote), and cannot consist entirely of digits.
            if (containsDoubleQuotation.IsMatch(newPassword))
            {
                _errorMsgForLogin = "The following characters are not valid in the password: \" (double quotation mark).";
                return false;
            }
            else if (containsOnlyDigits.IsMatch(newPassword))
            {
                _errorMsgForLogin = "Password cannot be consist entirely of digits.";
                return false;
            }

            return true;
        }

        private bool MatchPasswordCriteriaForCanon(string login, string newPassword)
        {
            if (!MinLength(newPassword, 8))
            {
                return false;
            }

            if (!MaxLength(newPassword, 32))
            {
                return false;
            }

            if (!LoginSameAsNewPass(login, newPassword))
            {
                return false;
            }

            var containsSpace = new Regex(@" ");
            var containsQuotation = new Regex("\"");
            var withinLength = new Regex(@"^.{0,20}$");
            var containsOnlyDigits = new Regex("^[0-9]{4,8}$");

            if (!containsSpace.IsMatch(newPassword))
            {
                _errorMsgForLogin = "The password for the user name must use at least 8 characters.";

                return false;
            }
            else if (!containsQuotation.IsMatch(newPassword))
            {
                _errorMsgForLogin = "The password for the user name must use 5 or more characters.";
                return false;
            }
            else if (!withinLength.IsMatch(newPassword))
            {
                _errorMsgForLogin = "The password for the user name must use 20 or fewer characters.";

                return false;
            }
            else if (!containsOnlyDigits.IsMatch(newPassword))
            {
                _errorMsgForLogin =
                    "The following characters are not valid in the password: \" (double quotation mark).";

                return false;
            }

            return true;
        }

        private bool LoginSameAsNewPass(string login, string newPassword)
        {
            if (login.Equals(newPassword, StringComparison.InvariantCultureIgnoreCase))
            {
                _errorMsgForLogin = "The username and password cannot be the same.";
                return false;
            }

            return true;
        }

        private bool MinLength(string newPassword, int length)
        {
            if (newPassword.Length < length)
            {
                _errorMsgForLogin = $"The password is too short. The password must be at least {length} characters.";
                return false;
            }

            return true;
        }

        private bool MaxLength(string newPassword, int length)
        {
            if (newPassword.Length > length)
            {
                _errorMsgForLogin = $"The password exceeds {length} characters and is not valid.";
                return false;
            }

            return true;
        }

        private bool ValidateForm()
        {
            var newPassword = _tbxNewPassword.Text;
            var confirmPassword = _tbxConfirmPassword.Text;

            if (string.IsNullOrEmpty(newPassword))
            {
                _passwordDidntMatch.Text = "Please enter a new password.";
                _passwordDidntMatch.Show();
                return false;
            }

            if (!newPassword.Equals(confirmPassword))
            {
                _passwordDidntMatch.Text = "The passwords do not match.";
                _passwordDidntMatch.Show();
                return false;
            }

            return true;
        }

        private void ApplyStatusIcon(PasswordUpdateModel row, bool select)
        {
            var exist = _hardwareChanges.Contains(row);

            if (exist && !select)
            {
                _hardwareChanges.Remove(row);
            }
            else if (!exist && select)
            {
                _hardwareChanges.Add(row);
            }
        }

        private void SelectOrDeselectRow(Object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            var row = _dgvHardwares.Rows[e.RowIndex];

            if (row.DataBoundItem is GroupRow || e.ColumnIndex > 0)
            {
                return;
            }

            var myModel = row.DataBoundItem as PasswordUpdateModel;

            if (row.Cells[0] is DataGridViewCheckBoxCell cell)
            {
                myModel.Selected = !bool.Parse(cell.Value.ToString());
            }

            ApplyStatusIcon(myModel, myModel.Selected);
        }

        private void OnCellError(object sender, DataGridViewCellErrorTextNeededEventArgs e)
        {
            if (_catchLoginMessage.ContainsKey(e.RowIndex))
            {
                e.ErrorText = _catchLoginMessage[e.RowIndex];
            }
        }

        private void OnCellPaint(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (_isSearchMode) return;

            if (e.ColumnIndex == 7)
            {
                if (!string.IsNullOrEmpty(e.ErrorText))
                {
                    e.CellStyle.ForeColor = System.Drawing.Color.Red;
                }
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.C && e.Modifiers.Equals(Keys.Control))
            {
                var selectedRow = (sender as DataGridView).CurrentRow;
                var selectedColIndex = (sender as DataGridView).CurrentCell.ColumnIndex;

                if (selectedRow.DataBoundItem is GroupRow || selectedColIndex == 0)
                {
                    return;
                }

                var copiedTxt = string.Empty;

                if (selectedRow.DataBoundItem is PasswordUpdateModel selectedHardware)
                {
                    if (selectedColIndex == 3)
                    {
                        copiedTxt = selectedHardware.HardwareName;
                    }
                    else if (selectedColIndex == 4)
                    {
                        copiedTxt = selectedHardware.HardwareUrl;
                    }
                    else if (selectedColIndex == 5)
                    {
                        copiedTxt = selectedHardware.Username;
                    }
                    else if (selectedColIndex == 6)
                    {
                        copiedTxt = selectedHardware.PasswordPlainText;
                    }
                }

                if (!string.IsNullOrEmpty(copiedTxt))
                {
                    Clipboard.SetText(copiedTxt);
                }
            }
        }


        private void OnShowPasswordChanged(object sender, EventArgs e)
        {
            var show = _chkShowPassword.Value;

            foreach (var item in _passwordObservable)
            {
                item.Password = show ? item.PasswordPlainText : MaskedValue;
            }

            _dgvHardwares.Refresh();

            if (_filterHardware == null)
            {
                return;
            }

            foreach (var item in _filterHardware)
            {
                item.Password = show ? item.PasswordPlainText : MaskedValue;
            }

            _dgvHardwares.Refresh();
        }

        private void OnApplyHardwarePasswords(object sender, EventArgs e)
        {
            if (_btnActionPanel.Text.Equals(MSG.BTN_CLOSE_SEARCH))
            {
                ApplyPasswordChanges();
                return;
            }

            Cursor = Cursors.WaitCursor;

            _isSearchMode = true;
            _randomPasswordPanel.Visible = false;
            _formBgPanel.Visible = false;

            _filterHardware = ApplyDataFilter();

            _dgvHardwares.DataSource = _filterHardware;
            _dgvHardwares.Columns[0].Visible = false;
            PrepareGroup(_dgvHardwares);
            _dgvHardwares.Refresh();

            _btnActionPanel.Text = MSG.BTN_CLOSE_SEARCH;
            _btnBack.Enabled = true;
            _formLayout.Location = new Point(8, 8);
            _formBgPanel2.Location = new Point(8, 50);
            _formBgPanel2.Size = new Size(Width - 37, Height - 150);
            Cursor = Cursors.Default;
        }

        private void OnApplyOldPasswordClicked(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            _isSearchMode = false;

            _dgvHardwares.DataSource = _passwordObservable;
            _dgvHardwares.Columns[0].Visible = true;
            PrepareGroup(_dgvHardwares);
            _dgvHardwares.Refresh();

            _btnActionPanel.Text = MSG.BTN_SEARCH_PASSWORD;
            _formLayout.Location = new Point(8, 212);
            _dgvHardwares.Enabled = true;
            _formBgPanel2.Location = new Point(8, 253);
            _formBgPanel2.Size = new Size(Width - 37, Height - 358);
            _randomPasswordPanel.Visible = true;
            _formBgPanel.Visible = true;

            _btnBack.Enabled = false;
            Cursor = Cursors.Default;
        }

        private BindingList<PasswordUpdateModel> ApplyDataFilter()
        {
            var hardwares = new BindingList<PasswordUpdateModel>();

            var source = _dgvHardwares.DataSource as GroupingSource;
            if (source != null)
            {
                foreach (var item in source.List)
                {
                    var rowView = item as PasswordUpdateModel;
                    if (rowView != null && rowView.Selected && rowView.Dirty)
                    {
                        var filterRow = (PasswordUpdateModel) rowView.Clone();
                        filterRow.Selected = true;
                        filterRow.Dirty = rowView.Dirty;
                        hardwares.Add(filterRow);
                    }
                }
            }
            else if (_dgvHardwares.DataSource is BindingList<PasswordUpdateModel> convertedList)
            {
                foreach (var row in convertedList)
                {
                    if (row is PasswordUpdateModel rowView)
                    {
                        if (rowView != null && rowView.Selected && rowView.Dirty)
                        {
                            var filterRow = (PasswordUpdateModel) rowView.Clone();
                            filterRow.Selected = true;
                            filterRow.Dirty = rowView.Dirty;
                            hardwares.Add(filterRow);
                        }
                    }
                }
            }

            return hardwares;
        }


        private void ApplyPasswordChanges()
        {
            var worker = new BackgroundWorker();

            var changedHardwares = _dgvHardwares.Rows.Cast<DataGridViewRow>()
                .Where(row => row.DataBoundItem is PasswordUpdateModel)
                .Where(row => (row.DataBoundItem as PasswordUpdateModel).Dirty)
                .Select(row => row.DataBoundItem as PasswordUpdateModel)
                .ToList();

            if (changedHardwares.Any(h => h.SyncSupported) && !_chk_includeNoSelectectedDevices.Checked)
            {
                if (Notification.ShowDialog(this,
                        "The passwords will not be updated on the devices. Do you want to continue?",
                        "Confirm password change", NotificationType.MessageQuestion, NotificationButton.YesNo) ==
                    DialogResult.No)
                {
                    return;
                }
            }

            worker.WorkerReportsProgress = true;

            try
            {
                worker.DoWork += (done, result) =>
                {
                    try
                    {
                        var pwResult = _controller.Passwords.ChangeHardwarePassword(_siteId,
                            new List<PasswordUpdateModel>(changedHardwares),
                            _chk_includeNoSelectectedDevices.Checked, worker);

                        result.Result = pwResult;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                };

                worker.ProgressChanged += (sender, e) =>
                {
                    LoadingHelper.UpdateLoadingStatus(this, e.UserState.ToString());
                };

                worker.RunWorkerCompleted += (sender, e) =>
                {
                    Result = e.Result as ResultModel;
                    Task.Delay(1000).Wait();

                    foreach (var hardware in _hardwares)
                    {
                        hardware.Dirty = false;
                    }

                    LoadingHelper.HideLoadingDialog(this, true);
                    DialogResult = DialogResult.OK;
                    Close();
                };

                worker.RunWorkerAsync();

                LoadingHelper.ShowLoadingDialog(this, MSG.LOADING_UPDATING_DEVICE_PASSWORD, MSG.LOADING_GET_PLEASE_WAIT,
                    showAsProgress: true);
            }
            catch (Exception ex)
            {
                Logger.Fatal(ex);
                LoadingHelper.HideLoadingDialog(this, true);
                worker.CancelAsync();

                var result = Notification.ShowDialog(this, MSG.ERROR_MESSAGE_BODY, MSG.ERROR_MESSAGE_TITLE,
                    NotificationType.MessageError);
            }
        }

        private void UpdateStrengthText(PasswordScore strength, Label statusLabel, ProgressBar strengthInd)
        {
            switch (strength)
            {
                case PasswordScore.Blank:
                    statusLabel.Text = string.Empty;
                    strengthInd.Value = 0;
                    break;
                case PasswordScore.VeryWeak:
                    statusLabel.Text = MSG.VERY_WEAK_PASSWORD;
                    strengthInd.Value = 10;
                    strengthInd.ForeColor = System.Drawing.Color.Red;
                    break;
                case PasswordScore.Weak:
                    statusLabel.Text = MSG.WEAK_PASSWORD;
                    strengthInd.Value = 25;
                    strengthInd.ForeColor = System.Drawing.Color.LightCoral;

                    break;
                case PasswordScore.Medium:
                    statusLabel.Text = MSG.MEDIUM_PASSWORD;
                    strengthInd.Value = 50;
                    strengthInd.ForeColor = System.Drawing.Color.Orange;

                    break;
                case PasswordScore.Strong:
                    statusLabel.Text = MSG.STRONG_PASSWORD;
                    strengthInd.Value = 75;
                    strengthInd.ForeColor = System.Drawing.Color.YellowGreen;

                    break;
                case PasswordScore.VeryStrong:
                    statusLabel.Text = MSG.VERY_STRONG_PASSWORD;
                    strengthInd.Value = 100;
                    strengthInd.ForeColor = System.Drawing.Color.Green;
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            _bottomPanel = new Panel();
            _btnActionPanel = new Button();
            _btnBack = new Button();
            _btnClose = new Button();
            _lblSyncSupported = new Label();
            _mainPanel = new Panel();
            _formBgPanel2 = new Panel();
            _formLayout = new Panel();
            _lblShowPassword = new Telerik.WinControls.UI.RadLabel();
            _chkShowPassword = new Telerik.WinControls.UI.RadToggleSwitch();
            _separator = new Label();
            _chk_includeNoSelectectedDevices = new CheckBox();
            _lblSyncIcon = new Label();
            _randomPasswordPanel = new Panel();
            _tbNonAlphanumericCharacters = new TextBox();
            _requireSpecialCharCheckbox = new CheckBox();
            _tbxRandomPassword = new TextBox();
            _lblGeneratedPassword = new Label();
            _randomButtonsPanel = new FlowLayoutPanel();
            _btnDisselectAll = new Button();
            _btnApply2 = new Button();
            _randomStrengthPanel = new Panel();
            _lblRandomStrengthTitle = new Label();
            _lblRandomPasswordStrength = new Label();
            _requireLcCheckbox = new CheckBox();
            _requireUcCheckbox = new CheckBox();
            _lblNonAlphanumeric = new Label();
            _lblCharacterTypes = new Label();
            _requireDigitCheckbox = new CheckBox();
            _numericUpDown = new NumericUpDown();
            _lblPasswordLength = new Label();
            _lblRandomTitle = new Label();
            _formBgPanel = new Panel();
            _manualButtonsPanel = new FlowLayoutPanel();
            _btnSelectAll = new Button();
            _btnApply = new Button();
            _passwordDidntMatch = new Label();
            _manualStrengthPanel = new Panel();
            _lblManualStrengthTitle = new Label();
            _lblPasswordStrengths = new Label();
            _lblConfirmPassword = new Label();
            _lblManualTitle = new Label();
            _tbxNewPassword = new TextBox();
            _tbxConfirmPassword = new TextBox();
            _lblNewPassword = new Label();
            _dgvHardwares = new CustomDataGridView();
            _progressBarRandom = new CustomProgressBar();
            _progressBar2 = new CustomProgressBar();
            _bottomPanel.SuspendLayout();
            _mainPanel.SuspendLayout();
            _formBgPanel2.SuspendLayout();
            _formLayout.SuspendLayout();
            ((ISupportInitialize) _lblShowPassword).BeginInit();
            _lblShowPassword.SuspendLayout();
            ((ISupportInitialize) _chkShowPassword).BeginInit();
            _randomPasswordPanel.SuspendLayout();
            _randomButtonsPanel.SuspendLayout();
            _randomStrengthPanel.SuspendLayout();
            ((ISupportInitialize) _numericUpDown).BeginInit();
            _formBgPanel.SuspendLayout();
            _manualButtonsPanel.SuspendLayout();
            _manualStrengthPanel.SuspendLayout();
            ((ISupportInitialize) _dgvHardwares).BeginInit();
            SuspendLayout();
            //
            // _bottomPanel
            //
            _bottomPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _bottomPanel.BackColor = Color.Transparent;
            _bottomPanel.Controls.Add(_btnActionPanel);
            _bottomPanel.Controls.Add(_btnBack);
            _bottomPanel.Controls.Add(_btnClose);
            _bottomPanel.Location = new Point(8, 647);
            _bottomPanel.Name = "_bottomPanel";
            _bottomPanel.Size = new Size(803, 50);
            _bottomPanel.TabIndex = 27;
            //
            // _btnActionPanel
            //
            _btnActionPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnActionPanel.BackColor = Color.FromArgb(0, 122, 204);
            _btnActionPanel.Cursor = Cursors.Hand;
            _btnActionPanel.Enabled = false;
            _btnActionPanel.FlatAppearance.BorderColor = Color.FromArgb(35, 81, 137);
            _btnActionPanel.FlatAppearance.MouseDownBackColor = Color.FromArgb(0, 98, 163);
            _btnActionPanel.FlatAppearance.MouseOverBackColor = Color.FromArgb(0, 98, 163);
            _btnActionPanel.FlatStyle = FlatStyle.Flat;
            _btnActionPanel.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _btnActionPanel.ForeColor = Color.White;
            _btnActionPanel.Location = new Point(559, 10);
            _btnActionPanel.Name = "_btnActionPanel";
            _btnActionPanel.Size = new Size(121, 30);
            _btnActionPanel.TabIndex = 19;
            _btnActionPanel.TabStop = false;
            _btnActionPanel.Text = MSG.BTN_SEARCH_PASSWORD;
            _btnActionPanel.UseVisualStyleBackColor = false;
            _btnActionPanel.Click += OnApplyHardwarePasswords;
            //
            // _btnBack
            //
            _btnBack.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnBack.BackColor = Color.FromArgb(243, 243, 243);
            _btnBack.Cursor = Cursors.Hand;
            _btnBack.Enabled = false;
            _btnBack.FlatAppearance.BorderColor = Color.Gray;
            _btnBack.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            _btnBack.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            _btnBack.FlatStyle = FlatStyle.Flat;
            _btnBack.Font = new Font("Segoe UI", 9F);
            _btnBack.Location = new Point(440, 10);
            _btnBack.Name = "_btnBack";
            _btnBack.Size = new Size(113, 30);
            _btnBack.TabIndex = 17;
            _btnBack.TabStop = false;
            _btnBack.Text = "Back";
            _btnBack.UseVisualStyleBackColor = false;
            _btnBack.Click += OnApplyOldPasswordClicked;
            //
            // _btnClose
            //
            _btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _btnClose.Cursor = Cursors.Hand;
            _btnClose.FlatAppearance.BorderColor = Color.FromArgb(207, 207, 207);
            _btnClose.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            _btnClose.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            _btnClose.FlatStyle = FlatStyle.Flat;
            _btnClose.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _btnClose.ForeColor = Color.FromArgb(46, 46, 46);
            _btnClose.Location = new Point(686, 10);
            _btnClose.Name = "_btnClose";
            _btnClose.Size = new Size(103, 30);
            _btnClose.TabIndex = 18;
            _btnClose.TabStop = false;
            _btnClose.Text = "Close";
            _btnClose.UseVisualStyleBackColor = true;
            _btnClose.Click += OnCloseClicked;
            //
            // _lblSyncSupported
            //
            _lblSyncSupported.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _lblSyncSupported.ImageAlign = ContentAlignment.MiddleLeft;
            _lblSyncSupported.Location = new Point(657, 2);
            _lblSyncSupported.Name = "_lblSyncSupported";
            _lblSyncSupported.Padding = new Padding(10, 0, 0, 0);
            _lblSyncSupported.Size = new Size(141, 30);
            _lblSyncSupported.TabIndex = 20;
            _lblSyncSupported.Text = "Device update supported";
            _lblSyncSupported.TextAlign = ContentAlignment.MiddleCenter;
            //
            // _mainPanel
            //
            _mainPanel.BackColor = Color.FromArgb(248, 248, 248);
            _mainPanel.Controls.Add(_formBgPanel2);
            _mainPanel.Controls.Add(_formLayout);
            _mainPanel.Controls.Add(_randomPasswordPanel);
            _mainPanel.Controls.Add(_formBgPanel);
            _mainPanel.Controls.Add(_bottomPanel);
            _mainPanel.Dock = DockStyle.Fill;
            _mainPanel.Location = new Point(0, 0);
            _mainPanel.Name = "_mainPanel";
            _mainPanel.Size = new Size(824, 703);
            _mainPanel.TabIndex = 28;
            //
            // _formBgPanel2
            //
            _formBgPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _formBgPanel2.BackColor = Color.LightSlateGray;
            _formBgPanel2.Controls.Add(_dgvHardwares);
            _formBgPanel2.Location = new Point(8, 243);
            _formBgPanel2.Name = "_formBgPanel2";
            _formBgPanel2.Padding = new Padding(1);
            _formBgPanel2.Size = new Size(803, 398);
            _formBgPanel2.TabIndex = 29;
            //
            // _formLayout
            //
            _formLayout.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _formLayout.BackColor = Color.Transparent;
            _formLayout.Controls.Add(_lblShowPassword);
            _formLayout.Controls.Add(_chk_includeNoSelectectedDevices);
            _formLayout.Controls.Add(_lblSyncIcon);
            _formLayout.Controls.Add(_lblSyncSupported);
            _formLayout.Location = new Point(8, 208);
            _formLayout.Name = "_formLayout";
            _formLayout.Size = new Size(803, 35);
            _formLayout.TabIndex = 28;
            //
            // _lblShowPassword
            //
            _lblShowPassword.AutoSize = false;
            _lblShowPassword.Controls.Add(_chkShowPassword);
            _lblShowPassword.Controls.Add(_separator);
            _lblShowPassword.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _lblShowPassword.ForeColor = Color.Black;
            _lblShowPassword.Location = new Point(339, 6);
            _lblShowPassword.Name = "_lblShowPassword";
            _lblShowPassword.Padding = new Padding(8, 0, 0, 0);
            _lblShowPassword.Size = new Size(162, 23);
            _lblShowPassword.TabIndex = 112;
            _lblShowPassword.Text = "Show passwords";
            //
            // _chkShowPassword
            //
            _chkShowPassword.Cursor = Cursors.Hand;
            _chkShowPassword.Dock = DockStyle.Right;
            _chkShowPassword.Location = new Point(109, 0);
            _chkShowPassword.Name = "_chkShowPassword";
            _chkShowPassword.Size = new Size(53, 23);
            _chkShowPassword.TabIndex = 110;
            _chkShowPassword.TabStop = false;
            _chkShowPassword.Value = false;
            _chkShowPassword.ValueChanged += OnShowPasswordChanged;
            ((Telerik.WinControls.UI.RadToggleSwitchElement) _chkShowPassword.GetChildAt(0)).ThumbOffset = 0;
            ((Telerik.WinControls.UI.ToggleSwitchPartElement) _chkShowPassword.GetChildAt(0).GetChildAt(0)).BackColor2 = Color.White;
            ((Telerik.WinControls.UI.ToggleSwitchPartElement) _chkShowPassword.GetChildAt(0).GetChildAt(0)).BackColor3 = Color.White;
            ((Telerik.WinControls.UI.ToggleSwitchPartElement) _chkShowPassword.GetChildAt(0).GetChildAt(0)).BackColor4 = Color.White;
            ((Telerik.WinControls.UI.ToggleSwitchPartElement) _chkShowPassword.GetChildAt(0).GetChildAt(0)).BackColor = Color.White;
            //
            // _separator
            //
            _separator.BackColor = Color.DarkGray;
            _separator.Location = new Point(1, 2);
            _separator.Name = "_separator";
            _separator.Size = new Size(1, 20);
            _separator.TabIndex = 22;
            //
            // _chk_includeNoSelectectedDevices
            //
            _chk_includeNoSelectectedDevices.AutoSize = true;
            _chk_includeNoSelectectedDevices.Checked = true;
            _chk_includeNoSelectectedDevices.CheckState = CheckState.Checked;
            _chk_includeNoSelectectedDevices.Location = new Point(5, 10);
            _chk_includeNoSelectectedDevices.Name = "_chk_includeNoSelectectedDevices";
            _chk_includeNoSelectectedDevices.Size = new Size(328, 17);
            _chk_includeNoSelectectedDevices.TabIndex = 20;
            _chk_includeNoSelectectedDevices.Text = "Also update the password on the supported devices";
            _chk_includeNoSelectectedDevices.UseVisualStyleBackColor = true;
            //
            // _lblSyncIcon
            //
            _lblSyncIcon.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _lblSyncIcon.Image = Resources.CanUpdateDevice05;
            _lblSyncIcon.Location = new Point(645, 6);
            _lblSyncIcon.Name = "_lblSyncIcon";
            _lblSyncIcon.Size = new Size(28, 23);
            _lblSyncIcon.TabIndex = 21;
            //
            // _randomPasswordPanel
            //
            _randomPasswordPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _randomPasswordPanel.BackColor = Color.White;
            _randomPasswordPanel.Controls.Add(_tbNonAlphanumericCharacters);
            _randomPasswordPanel.Controls.Add(_requireSpecialCharCheckbox);
            _randomPasswordPanel.Controls.Add(_tbxRandomPassword);
            _randomPasswordPanel.Controls.Add(_lblGeneratedPassword);
            _randomPasswordPanel.Controls.Add(_randomButtonsPanel);
            _randomPasswordPanel.Controls.Add(_randomStrengthPanel);
            _randomPasswordPanel.Controls.Add(_requireLcCheckbox);
            _randomPasswordPanel.Controls.Add(_requireUcCheckbox);
            _randomPasswordPanel.Controls.Add(_lblNonAlphanumeric);
            _randomPasswordPanel.Controls.Add(_lblCharacterTypes);
            _randomPasswordPanel.Controls.Add(_requireDigitCheckbox);
            _randomPasswordPanel.Controls.Add(_numericUpDown);
            _randomPasswordPanel.Controls.Add(_lblPasswordLength);
            _randomPasswordPanel.Controls.Add(_lblRandomTitle);
            _randomPasswordPanel.Location = new Point(332, 11);
            _randomPasswordPanel.Name = "_randomPasswordPanel";
            _randomPasswordPanel.Size = new Size(479, 195);
            _randomPasswordPanel.TabIndex = 20;
            //
            // _tbNonAlphanumericCharacters
            //
            _tbNonAlphanumericCharacters.Location = new Point(362, 30);
            _tbNonAlphanumericCharacters.Name = "_tbNonAlphanumericCharacters";
            _tbNonAlphanumericCharacters.Size = new Size(69, 20);
            _tbNonAlphanumericCharacters.TabIndex = 10;
            _tbNonAlphanumericCharacters.Text = "!@#$%";
            _tbNonAlphanumericCharacters.Visible = false;
            //
            // _requireSpecialCharCheckbox
            //
            _requireSpecialCharCheckbox.AutoSize = true;
            _requireSpecialCharCheckbox.Checked = true;
            _requireSpecialCharCheckbox.CheckState = CheckState.Checked;
            _requireSpecialCharCheckbox.Location = new Point(306, 69);
            _requireSpecialCharCheckbox.Name = "_requireSpecialCharCheckbox";
            _requireSpecialCharCheckbox.Size = new Size(60, 17);
            _requireSpecialCharCheckbox.TabIndex = 9;
            _requireSpecialCharCheckbox.Text = "!@#$%";
            _requireSpecialCharCheckbox.UseVisualStyleBackColor = true;
            _requireSpecialCharCheckbox.CheckedChanged += OnSpecialCharChecked;
            //
            // _tbxRandomPassword
            //
            _tbxRandomPassword.BackColor = Color.WhiteSmoke;
            _tbxRandomPassword.BorderStyle = BorderStyle.None;
            _tbxRandomPassword.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _tbxRandomPassword.Location = new Point(165, 93);
            _tbxRandomPassword.Multiline = true;
            _tbxRandomPassword.Name = "_tbxRandomPassword";
            _tbxRandomPassword.ReadOnly = true;
            _tbxRandomPassword.Size = new Size(188, 18);
            _tbxRandomPassword.TabIndex = 75;
            //
            // _lblGeneratedPassword
            //
            _lblGeneratedPassword.AutoSize = true;
            _lblGeneratedPassword.Location = new Point(17, 96);
            _lblGeneratedPassword.Name = "_lblGeneratedPassword";
            _lblGeneratedPassword.Size = new Size(45, 13);
            _lblGeneratedPassword.TabIndex = 29;
            _lblGeneratedPassword.Text = "Sample";
            //
            // _randomButtonsPanel
            //
            _randomButtonsPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _randomButtonsPanel.Controls.Add(_btnDisselectAll);
            _randomButtonsPanel.Controls.Add(_btnApply2);
            _randomButtonsPanel.FlowDirection = FlowDirection.RightToLeft;
            _randomButtonsPanel.Location = new Point(0, 150);
            _randomButtonsPanel.Name = "_randomButtonsPanel";
            _randomButtonsPanel.Padding = new Padding(0, 7, 10, 0);
            _randomButtonsPanel.Size = new Size(365, 45);
            _randomButtonsPanel.TabIndex = 74;
            //
            // _btnDisselectAll
            //
            _btnDisselectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _btnDisselectAll.BackColor = Color.White;
            _btnDisselectAll.Cursor = Cursors.Hand;
            _btnDisselectAll.FlatAppearance.BorderColor = Color.DodgerBlue;
            _btnDisselectAll.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            _btnDisselectAll.FlatAppearance.MouseOverBackColor = Color.AliceBlue;
            _btnDisselectAll.FlatStyle = FlatStyle.Flat;
            _btnDisselectAll.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _btnDisselectAll.ForeColor = Color.DodgerBlue;
            _btnDisselectAll.Location = new Point(242, 10);
            _btnDisselectAll.Name = "_btnDisselectAll";
            _btnDisselectAll.Size = new Size(110, 25);
            _btnDisselectAll.TabIndex = 12;
            _btnDisselectAll.Text = "Apply to all";
            _btnDisselectAll.UseVisualStyleBackColor = false;
            _btnDisselectAll.Click += OnSelectAllClicked;
            //
            // _btnApply2
            //
            _btnApply2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _btnApply2.BackColor = Color.White;
            _btnApply2.Cursor = Cursors.Hand;
            _btnApply2.FlatAppearance.BorderColor = Color.DarkGray;
            _btnApply2.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            _btnApply2.FlatAppearance.MouseOverBackColor = Color.FromArgb(243, 243, 243);
            _btnApply2.FlatStyle = FlatStyle.Flat;
            _btnApply2.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _btnApply2.ForeColor = Color.Black;
            _btnApply2.Location = new Point(126, 10);
            _btnApply2.Name = "_btnApply2";
            _btnApply2.Size = new Size(110, 25);
            _btnApply2.TabIndex = 11;
            _btnApply2.Text = "Apply to selected";
            _btnApply2.UseVisualStyleBackColor = false;
            _btnApply2.Click += OnSelectAndApplyClicked;
            //
            // _randomStrengthPanel
            //
            _randomStrengthPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _randomStrengthPanel.BackColor = Color.White;
            _randomStrengthPanel.Controls.Add(_lblRandomStrengthTitle);
            _randomStrengthPanel.Controls.Add(_progressBarRandom);
            _randomStrengthPanel.Controls.Add(_lblRandomPasswordStrength);
            _randomStrengthPanel.Location = new Point(3, 126);
            _randomStrengthPanel.Name = "_randomStrengthPanel";
            _randomStrengthPanel.Size = new Size(350, 19);
            _randomStrengthPanel.TabIndex = 73;
            //
            // _lblRandomStrengthTitle
            //
            _lblRandomStrengthTitle.AutoSize = true;
            _lblRandomStrengthTitle.Location = new Point(13, 3);
            _lblRandomStrengthTitle.Name = "_lblRandomStrengthTitle";
            _lblRandomStrengthTitle.Size = new Size(47, 13);
            _lblRandomStrengthTitle.TabIndex = 72;
            _lblRandomStrengthTitle.Text = "Strength";
            //
            // _lblRandomPasswordStrength
            //
            _lblRandomPasswordStrength.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _lblRandomPasswordStrength.Location = new Point(134, 3);
            _lblRandomPasswordStrength.Name = "_lblRandomPasswordStrength";
            _lblRandomPasswordStrength.Size = new Size(81, 13);
            _lblRandomPasswordStrength.TabIndex = 71;
            _lblRandomPasswordStrength.TextAlign = ContentAlignment.MiddleRight;
            //
            // _requireLcCheckbox
            //
            _requireLcCheckbox.AutoSize = true;
            _requireLcCheckbox.Checked = true;
            _requireLcCheckbox.CheckState = CheckState.Checked;
            _requireLcCheckbox.Location = new Point(214, 69);
            _requireLcCheckbox.Name = "_requireLcCheckbox";
            _requireLcCheckbox.Size = new Size(40, 17);
            _requireLcCheckbox.TabIndex = 7;
            _requireLcCheckbox.Text = "a-z";
            _requireLcCheckbox.UseVisualStyleBackColor = true;
            _requireLcCheckbox.CheckedChanged += OnRequireLowerCaseChecked;
            //
            // _requireUcCheckbox
            //
            _requireUcCheckbox.AutoSize = true;
            _requireUcCheckbox.Checked = true;
            _requireUcCheckbox.CheckState = CheckState.Checked;
            _requireUcCheckbox.Location = new Point(165, 69);
            _requireUcCheckbox.Name = "_requireUcCheckbox";
            _requireUcCheckbox.Size = new Size(43, 17);
            _requireUcCheckbox.TabIndex = 6;
            _requireUcCheckbox.Text = "A-Z";
            _requireUcCheckbox.UseVisualStyleBackColor = true;
            _requireUcCheckbox.CheckedChanged += OnRequireUpperCaseChecked;
            //
            // _lblNonAlphanumeric
            //
            _lblNonAlphanumeric.AutoSize = true;
            _lblNonAlphanumeric.Location = new Point(17, 96);
            _lblNonAlphanumeric.Name = "_lblNonAlphanumeric";
            _lblNonAlphanumeric.Size = new Size(96, 13);
            _lblNonAlphanumeric.TabIndex = 31;
            _lblNonAlphanumeric.Text = "Special characters";
            _lblNonAlphanumeric.Visible = false;
            //
            // _lblCharacterTypes
            //
            _lblCharacterTypes.AutoSize = true;
            _lblCharacterTypes.Location = new Point(17, 71);
            _lblCharacterTypes.Name = "_lblCharacterTypes";
            _lblCharacterTypes.Size = new Size(125, 13);
            _lblCharacterTypes.TabIndex = 30;
            _lblCharacterTypes.Text = "Required character types";
            //
            // _requireDigitCheckbox
            //
            _requireDigitCheckbox.AutoSize = true;
            _requireDigitCheckbox.Checked = true;
            _requireDigitCheckbox.CheckState = CheckState.Checked;
            _requireDigitCheckbox.Location = new Point(260, 69);
            _requireDigitCheckbox.Name = "_requireDigitCheckbox";
            _requireDigitCheckbox.Size = new Size(41, 17);
            _requireDigitCheckbox.TabIndex = 8;
            _requireDigitCheckbox.Text = "0-9";
            _requireDigitCheckbox.UseVisualStyleBackColor = true;
            _requireDigitCheckbox.CheckedChanged += OnRequireDigitChecked;
            //
            // _numericUpDown
            //
            _numericUpDown.Location = new Point(165, 43);
            _numericUpDown.Maximum = new decimal(new int[] {25, 0, 0, 0});
            _numericUpDown.Minimum = new decimal(new int[] {6, 0, 0, 0});
            _numericUpDown.Name = "_numericUpDown";
            _numericUpDown.Size = new Size(77, 20);
            _numericUpDown.TabIndex = 5;
            _numericUpDown.Value = new decimal(new int[] {8, 0, 0, 0});
            _numericUpDown.ValueChanged += OnNumericUpDownValueChanged;
            //
            // _lblPasswordLength
            //
            _lblPasswordLength.AutoSize = true;
            _lblPasswordLength.Location = new Point(17, 46);
            _lblPasswordLength.Name = "_lblPasswordLength";
            _lblPasswordLength.Size = new Size(109, 13);
            _lblPasswordLength.TabIndex = 17;
            _lblPasswordLength.Text = "Password length";
            //
            // _lblRandomTitle
            //
            _lblRandomTitle.AutoSize = true;
            _lblRandomTitle.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            _lblRandomTitle.ForeColor = Color.SteelBlue;
            _lblRandomTitle.Location = new Point(16, 11);
            _lblRandomTitle.Name = "_lblRandomTitle";
            _lblRandomTitle.Size = new Size(192, 21);
            _lblRandomTitle.TabIndex = 16;
            _lblRandomTitle.Text = "Random passwords";
            //
            // _formBgPanel
            //
            _formBgPanel.BackColor = Color.White;
            _formBgPanel.Controls.Add(_manualButtonsPanel);
            _formBgPanel.Controls.Add(_passwordDidntMatch);
            _formBgPanel.Controls.Add(_manualStrengthPanel);
            _formBgPanel.Controls.Add(_lblConfirmPassword);
            _formBgPanel.Controls.Add(_lblManualTitle);
            _formBgPanel.Controls.Add(_tbxNewPassword);
            _formBgPanel.Controls.Add(_tbxConfirmPassword);
            _formBgPanel.Controls.Add(_lblNewPassword);
            _formBgPanel.Location = new Point(8, 11);
            _formBgPanel.Name = "_formBgPanel";
            _formBgPanel.Size = new Size(318, 195);
            _formBgPanel.TabIndex = 19;
            //
            // _manualButtonsPanel
            //
            _manualButtonsPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _manualButtonsPanel.Controls.Add(_btnSelectAll);
            _manualButtonsPanel.Controls.Add(_btnApply);
            _manualButtonsPanel.FlowDirection = FlowDirection.RightToLeft;
            _manualButtonsPanel.Location = new Point(0, 150);
            _manualButtonsPanel.Name = "_manualButtonsPanel";
            _manualButtonsPanel.Padding = new Padding(0, 7, 10, 0);
            _manualButtonsPanel.Size = new Size(318, 45);
            _manualButtonsPanel.TabIndex = 70;
            //
            // _btnSelectAll
            //
            _btnSelectAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnSelectAll.BackColor = Color.White;
            _btnSelectAll.Cursor = Cursors.Hand;
            _btnSelectAll.FlatAppearance.BorderColor = Color.DodgerBlue;
            _btnSelectAll.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            _btnSelectAll.FlatAppearance.MouseOverBackColor = Color.AliceBlue;
            _btnSelectAll.FlatStyle = FlatStyle.Flat;
            _btnSelectAll.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _btnSelectAll.ForeColor = Color.DodgerBlue;
            _btnSelectAll.Location = new Point(195, 10);
            _btnSelectAll.Name = "_btnSelectAll";
            _btnSelectAll.Size = new Size(110, 25);
            _btnSelectAll.TabIndex = 4;
            _btnSelectAll.Text = "Apply to all";
            _btnSelectAll.UseVisualStyleBackColor = false;
            _btnSelectAll.Click += OnDeselectClicked;
            //
            // _btnApply
            //
            _btnApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            _btnApply.BackColor = Color.White;
            _btnApply.Cursor = Cursors.Hand;
            _btnApply.FlatAppearance.BorderColor = Color.DarkGray;
            _btnApply.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            _btnApply.FlatAppearance.MouseOverBackColor = Color.FromArgb(243, 243, 243);
            _btnApply.FlatStyle = FlatStyle.Flat;
            _btnApply.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _btnApply.ForeColor = Color.Black;
            _btnApply.Location = new Point(79, 10);
            _btnApply.Name = "_btnApply";
            _btnApply.Size = new Size(110, 25);
            _btnApply.TabIndex = 3;
            _btnApply.Text = "Apply to selected";
            _btnApply.UseVisualStyleBackColor = false;
            _btnApply.Click += OnDeselectAndApplyClicked;
            //
            // _passwordDidntMatch
            //
            _passwordDidntMatch.ForeColor = Color.Red;
            _passwordDidntMatch.Location = new Point(123, 107);
            _passwordDidntMatch.Name = "_passwordDidntMatch";
            _passwordDidntMatch.Size = new Size(178, 15);
            _passwordDidntMatch.TabIndex = 69;
            _passwordDidntMatch.Text = "Passwords do not match";
            _passwordDidntMatch.TextAlign = ContentAlignment.MiddleLeft;
            _passwordDidntMatch.Visible = false;
            //
            // _manualStrengthPanel
            //
            _manualStrengthPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            _manualStrengthPanel.BackColor = Color.White;
            _manualStrengthPanel.Controls.Add(_lblManualStrengthTitle);
            _manualStrengthPanel.Controls.Add(_progressBar2);
            _manualStrengthPanel.Controls.Add(_lblPasswordStrengths);
            _manualStrengthPanel.Location = new Point(3, 126);
            _manualStrengthPanel.Name = "_manualStrengthPanel";
            _manualStrengthPanel.Size = new Size(301, 19);
            _manualStrengthPanel.TabIndex = 28;
            //
            // _lblManualStrengthTitle
            //
            _lblManualStrengthTitle.AutoSize = true;
            _lblManualStrengthTitle.Location = new Point(11, 3);
            _lblManualStrengthTitle.Name = "_lblManualStrengthTitle";
            _lblManualStrengthTitle.Size = new Size(47, 13);
            _lblManualStrengthTitle.TabIndex = 72;
            _lblManualStrengthTitle.Text = "Strength";
            //
            // _lblPasswordStrengths
            //
            _lblPasswordStrengths.Location = new Point(95, 3);
            _lblPasswordStrengths.Name = "_lblPasswordStrengths";
            _lblPasswordStrengths.Size = new Size(72, 13);
            _lblPasswordStrengths.TabIndex = 71;
            _lblPasswordStrengths.TextAlign = ContentAlignment.MiddleRight;
            //
            // _lblConfirmPassword
            //
            _lblConfirmPassword.AutoSize = true;
            _lblConfirmPassword.Location = new Point(14, 85);
            _lblConfirmPassword.Name = "_lblConfirmPassword";
            _lblConfirmPassword.Size = new Size(91, 13);
            _lblConfirmPassword.TabIndex = 21;
            _lblConfirmPassword.Text = "Confirm password";
            //
            // _lblManualTitle
            //
            _lblManualTitle.AutoSize = true;
            _lblManualTitle.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            _lblManualTitle.ForeColor = Color.SteelBlue;
            _lblManualTitle.Location = new Point(13, 11);
            _lblManualTitle.Name = "_lblManualTitle";
            _lblManualTitle.Size = new Size(139, 21);
            _lblManualTitle.TabIndex = 16;
            _lblManualTitle.Text = "Set a password";
            //
            // _tbxNewPassword
            //
            _tbxNewPassword.Location = new Point(123, 43);
            _tbxNewPassword.Name = "_tbxNewPassword";
            _tbxNewPassword.Size = new Size(178, 20);
            _tbxNewPassword.TabIndex = 1;
            _tbxNewPassword.TextChanged += OnNewPasswordChanged;
            //
            // _tbxConfirmPassword
            //
            _tbxConfirmPassword.Location = new Point(123, 82);
            _tbxConfirmPassword.Name = "_tbxConfirmPassword";
            _tbxConfirmPassword.Size = new Size(178, 20);
            _tbxConfirmPassword.TabIndex = 2;
            _tbxConfirmPassword.TextChanged += OnConfirmPasswordChanged;
            //
            // _lblNewPassword
            //
            _lblNewPassword.AutoSize = true;
            _lblNewPassword.Location = new Point(14, 46);
            _lblNewPassword.Name = "_lblNewPassword";
            _lblNewPassword.Size = new Size(78, 13);
            _lblNewPassword.TabIndex = 18;
            _lblNewPassword.Text = "New password";
            //
            // _dgvHardwares
            //
            _dgvHardwares.AllowUserToAddRows = false;
            _dgvHardwares.AllowUserToDeleteRows = false;
            _dgvHardwares.BackgroundColor = Color.White;
            _dgvHardwares.BorderStyle = BorderStyle.None;
            _dgvHardwares.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            _dgvHardwares.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            _dgvHardwares.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.Padding = new Padding(3, 0, 3, 0);
            dataGridViewCellStyle1.SelectionBackColor = Color.White;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            _dgvHardwares.DefaultCellStyle = dataGridViewCellStyle1;
            _dgvHardwares.Dock = DockStyle.Fill;
            _dgvHardwares.GridColor = Color.AliceBlue;
            _dgvHardwares.Location = new Point(1, 1);
            _dgvHardwares.MultiSelect = false;
            _dgvHardwares.Name = "_dgvHardwares";
            _dgvHardwares.ReadOnly = true;
            dataGridViewCellStyle2.BackColor = Color.White;
            dataGridViewCellStyle2.Padding = new Padding(3, 0, 3, 0);
            dataGridViewCellStyle2.SelectionBackColor = Color.White;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            _dgvHardwares.RowsDefaultCellStyle = dataGridViewCellStyle2;
            _dgvHardwares.RowTemplate.DefaultCellStyle.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _dgvHardwares.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            _dgvHardwares.RowTemplate.DefaultCellStyle.Padding = new Padding(3, 0, 3, 0);
            _dgvHardwares.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.AliceBlue;
            _dgvHardwares.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            _dgvHardwares.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            _dgvHardwares.RowTemplate.Resizable = DataGridViewTriState.False;
            _dgvHardwares.SelectionMode = DataGridViewSelectionMode.CellSelect;
            _dgvHardwares.ShowCellErrors = false;
            _dgvHardwares.ShowCellToolTips = false;
            _dgvHardwares.ShowEditingIcon = false;
            _dgvHardwares.ShowRowErrors = false;
            _dgvHardwares.Size = new Size(801, 396);
            _dgvHardwares.TabIndex = 4;
            _dgvHardwares.TabStop = false;
            _dgvHardwares.CellContentClick += SelectOrDeselectRow;
            _dgvHardwares.CellErrorTextNeeded += OnCellError;
            _dgvHardwares.CellPainting += OnCellPaint;
            _dgvHardwares.KeyDown += OnKeyDown;
            //
            // _progressBarRandom
            //
            _progressBarRandom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _progressBarRandom.ForeColor = Color.WhiteSmoke;
            _progressBarRandom.Location = new Point(219, 4);
            _progressBarRandom.Name = "_progressBarRandom";
            _progressBarRandom.Size = new Size(127, 11);
            _progressBarRandom.TabIndex = 70;
            //
            // _progressBar2
            //
            _progressBar2.ForeColor = Color.White;
            _progressBar2.Location = new Point(171, 4);
            _progressBar2.Name = "_progressBar2";
            _progressBar2.Size = new Size(127, 11);
            _progressBar2.TabIndex = 70;
            //
            // PasswordForm
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.DimGray;
            ClientSize = new Size(824, 703);
            Controls.Add(_mainPanel);
            MinimizeBox = false;
            MinimumSize = new Size(713, 420);
            Name = "PasswordForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Change Hardware Passwords";
            Load += OnFormLoad;
            _bottomPanel.ResumeLayout(false);
            _mainPanel.ResumeLayout(false);
            _formBgPanel2.ResumeLayout(false);
            _formLayout.ResumeLayout(false);
            _formLayout.PerformLayout();
            ((ISupportInitialize) _lblShowPassword).EndInit();
            _lblShowPassword.ResumeLayout(false);
            ((ISupportInitialize) _chkShowPassword).EndInit();
            _randomPasswordPanel.ResumeLayout(false);
            _randomPasswordPanel.PerformLayout();
            _randomButtonsPanel.ResumeLayout(false);
            _randomStrengthPanel.ResumeLayout(false);
            _randomStrengthPanel.PerformLayout();
            ((ISupportInitialize) _numericUpDown).EndInit();
            _formBgPanel.ResumeLayout(false);
            _formBgPanel.PerformLayout();
            _manualButtonsPanel.ResumeLayout(false);
            _manualStrengthPanel.ResumeLayout(false);
            _manualStrengthPanel.PerformLayout();
            ((ISupportInitialize) _dgvHardwares).EndInit();
            ResumeLayout(false);
        }
    }
}
