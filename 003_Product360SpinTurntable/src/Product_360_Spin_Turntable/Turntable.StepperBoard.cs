using System;
using System.Collections.Generic;
using FTD2XX_NET;
using System.Xml;
using System.Xml.Linq;
using System.Linq;
using System.ComponentModel;
using System.Globalization;
using System.Timers;
using System.Security.Cryptography;
using System.Windows.Forms;
using Product_360_Spin_Turntable.Helpers;
using FT_STATUS = FTD2XX_NET.FTDI.FT_STATUS;

namespace Product_360_Spin_Turntable
{
    public partial class Turntable
    {
        #region Private Fields
        private uint NumberOfDevices;
        private string ComPort;
        private uint ChipID;
        private uint MaxStepRate;
        private string _sn;
        private string Description;
        private FTDI.FT_DEVICE ChipType;
        private FT_STATUS Status;
        private uint _driverVersion;
        private Dictionary<FTDI.FT_DEVICE, string> BoardChipType;
        #endregion

        #region Public Properties
        public string BoardNumber { get; private set; }
        public string NewBoardNumber { get; private set; }
        public bool IsTurntableOnline { get; private set; }    

        public string Model { get; private set; }

        public string SerialNumber { get { return _sn; } }
        public string BoardSerialNumber { get; private set; }
        public int DegreesOfRotation { get; set; }
        public double DegreePerStepMultiplier { get; set; }
        public int NumberOfShots { get; set; }
        public Rotation DirectionOfRotation { get; set; }
        public string Steps { get; set; }
        public int ExposureDelayTime { get; set; }
        public string CopyrightInfo { get; private set; }
        public string FirmwareBoardNumber { get; private set; }
        public string FirmWareSerialNumber { get; private set; }
        public string FirmwareRunNumber { get; private set; }
        public string FirmwareReferenceNumber { get; private set; }
        public string FirmwareFlags { get; private set; }
        public int StepperSettleTime = 200;
        public double TurntableTimeout = 15 * 1000;
        private string VersionBuffer = new string(' ', 100);

        #endregion

        const string pk = @"<RSAKeyValue>RSA_KEY_PLACEHOLDER</RSAKeyValue>";
        RSACryptoServiceProvider RSAObject = new RSACryptoServiceProvider();

        TurntableSettings ts;
        ConfigFileEditor.SignedConfigHelper configHelper = null;
        #region Commands

        string LimitSwitchControl = @"4096T";
        string VerboseMode = @"2V";
        string ProcessorClock = @"24V";
        string StepMode = @"3O";
        string MicrostepSize = @"4!";
        string StopRate = @"10K";
        string MotorPowerMode = @"0H";
        string ClearTTLValues = @"0D";
        string ShutterReleaseOff = @"520D";
        string ShutterReleaseHalfOn = @"522D";
        string ShutterReleaseFullOn = @"526D";
        string ZeroMotorLocation = @"0=";
        string WindingsPowerLevel = @"2W";
        string CurrentLocationMark = @"0M";
        string CurrentLocationGotoMark = @"1M";
        string FactoryDefaultReset = @"-1!";
        string SaveCurrentStateToEEProm = @"123456789e";
        string XMotor = @"X";
        string MotorSlewCW = @"+S";
        string MotorSlewCCW = @"-S";
        string MotorStopAndWait = @"ZI";
        string ReportCurrentSpeed = @"-2?";
        string ReportTargetSpeed = @"-5?";
        string ReportCopyright = @"-12?";
        string ReportMicrostepSize = @"-14?";
        string ReportBoardMaxStepRate = @"X-15?";
        string ReportBoardNumber = @"16384?";
        string ReportFirmwareBoardType = @"16416?";
        string ReportBoardSerialNumber = @"16417?";
        string ReportFirmwareRunNumber = @"16418?";
        string ReportFirmwareReferenceNumber = @"16419?";
        string ReportFirmwareFlags = @"16420?";

        #endregion

        const string CurrentCopyright = @"GenStepper-BRABEVIO";

        double StepperMultiplier = 8.8888;

        string ModelNumber = "";
        double AnglePerStep = 1.8;
        double GearRatio = 1;
        int MaxRPM = 15;
        string AccelerationCommand = "300P";
        int NormalAcceleration = 300;

        int SlowAcceleration = 0;
        public bool IsUseSlowAccelerationAvailable = false;
        public bool IsUseSlowAcceleration = false;


        string MotorSpeedCommand = "2000R";
        int NormalMotorSpeed = 2000;
        int SlowMotorSpeed = 0;
        public bool IsUseSlowSpeedAvailable = false;
        public bool IsUseSlowSpeed = false;
        System.Globalization.NumberFormatInfo info;

        bool IsTimerRunning = false;

        #region Constructors
        public Turntable()
        {
            TT_Logger.Setup();
            TT_Logger.Info("Turntable started. Version " + Turntable.Version);
            string modelsFileName = System.IO.Directory.GetCurrentDirectory() + "\\Models.xml";
            string settingsOfTable = System.IO.Directory.GetCurrentDirectory() + @"\Turntables.config";
            info = new NumberFormatInfo();
            info.NumberDecimalSeparator = ".";
            info.NumberGroupSeparator = ",";
            ts = new TurntableSettings();

            try
            {
                try
                {
                    GetBrabevioBoardNumber();
                }
                catch (Exception ex)
                {
                    TT_Logger.Error(ex);
                }

                // Load Models configuration data
                XDocument document = XDocument.Load(modelsFileName);
                XDocument xDocument = XDocument.Parse(document.ToString());
                IEnumerable<XElement> modelEntries = from node in xDocument.Root.Elements("Turntable")
                                                          where (string)node.Attribute("Number") == BoardNumber
                                                          select node;
                if (modelEntries.Count() == 0)
                {
                    throw new Exception("Valid board number not found");
                }
                if (modelEntries.Count() > 1)
                {
                    throw new Exception("Too many board numbers found");
                }
                this.ModelNumber = modelEntries.Attributes("Model").First().Value;
            }
            catch (Exception ex)
            {
                TT_Logger.Error("Turntable (): ", ex);
                throw;
            }

            try
            {
                configHelper = new ConfigFileEditor.SignedConfigHelper(null, "", "");
                //Load RSA parameters
                XmlDocument pkdoc = new XmlDocument();
                pkdoc.LoadXml(pk);
                RSAObject.FromXmlString(pkdoc.DocumentElement.OuterXml);
                configHelper.RSAObject = RSAObject;

                // Load settings configuration               
                XmlDocument settingsDocument = new XmlDocument();
                settingsDocument.Load(settingsOfTable);
                XmlNode TurntableSection = settingsDocument.SelectSingleNode("//configuration/Turntables");
                XmlNode decryptedSection = configHelper.Decrypt(TurntableSection);

                // Load Settings configuration data
                XDocument doc = new XDocument();
                using (var writer = doc.CreateWriter()) decryptedSection.WriteTo(writer);
                IEnumerable<XElement> settingsEntries = from node in doc.Root.Elements("Turntable")
                                                           where (string)node.Attribute("Number") == BoardNumber
                                                           select node;
                CultureInfo cultureInfo = CultureInfo.InvariantCulture;
                this.StepperMultiplier = Convert.ToDouble(settingsEntries.Descendants("Multiplier").First().Value, cultureInfo);
                this.AnglePerStep = Convert.ToDouble(settingsEntries.Descendants("AnglePerStep").First().Value, cultureInfo);
                this.GearRatio = Convert.ToDouble(settingsEntries.Descendants("GearRatio").First().Value, cultureInfo);
                this.MaxRPM = Convert.ToInt32(settingsEntries.Descendants("MaxRPM").First().Value, cultureInfo);
                this.NormalAcceleration = Convert.ToInt32(settingsEntries.Descendants("NormalAcceleration").First().Value, cultureInfo);
                this.SlowAcceleration = Convert.ToInt32(settingsEntries.Descendants("SlowAcceleration").First().Value, cultureInfo);
                this.NormalMotorSpeed = Convert.ToInt32(settingsEntries.Descendants("NormalMotorSpeed").First().Value, cultureInfo);
                this.SlowMotorSpeed = Convert.ToInt32(settingsEntries.Descendants("SlowMotorSpeed").First().Value, cultureInfo);
            }
            catch (Exception ex)
            {
                TT_Logger.Error(ex);
            }
            this.IsUseSlowSpeedAvailable = SlowAcceleration > 0 && SlowMotorSpeed > 0;
            this.IsUseSlowSpeed = false;

            LoadBoardChipType();

            this.NewBoardNumber = "1041";
            GetTurntableInfo();

            this.DegreesOfRotation = 0;
            this.NumberOfShots = 0;
            this.DirectionOfRotation = Rotation.cw;
            DegreePerStepMultiplier = StepperMultiplier;
            this.ExposureDelayTime = 500;

            this.FirmwareBoardNumber = "";
            this.FirmWareSerialNumber = "";
            this.FirmwareRunNumber = "";
            this.FirmwareReferenceNumber = "";
            this.FirmwareFlags = "";

            InitialiseSequence();
        }

        #endregion

        private double GetStepMultiplierModifier()
        {
            return this.StepperMultiplier;
        }

        public enum Rotation { cw, ccw, Clockwise = cw, ClockWise = cw, CounterClockwise = ccw }

        public bool IsValidStepperBoard()
        {
            if (!IsTurntableOnline)
            {
                TT_Logger.Error("IsValidStepperBoard(): No turntable attached");
                return false;
            }

            if (string.IsNullOrWhiteSpace(CopyrightInfo))
            {
                TT_Logger.Error("IsValidStepperBoard(): No copyright info found");
                return false;
            }

            return CopyrightInfo.Contains(CurrentCopyright);
        }

        public void ResetTurntable()
        {
            #region Locals

            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();

            #endregion
            try
            {
                ftStatus = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);
                if (ftStatus == FT_STATUS.FT_OK && this.NumberOfDevices != 0) // Are there any devices here
                {
                    ftStatus = ftdiDevice.OpenByIndex(0);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("Open turntable error: {0}", ftStatus));
                    }

                    // Reset to factory default
                    ftStatus = WriteCommand(ftdiDevice, FactoryDefaultReset);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("FactoryDefaultReset: {0}", ftStatus));
                    }

                    // Load defaults
                    ftStatus = WriteCommand(ftdiDevice, ProcessorClock);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("ProcessorClock: {0}", ftStatus));
                    }

                    ftStatus = WriteCommand(ftdiDevice, VerboseMode);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("VerboseMode: {0}", ftStatus));
                    }

                    ftStatus = WriteCommand(ftdiDevice, LimitSwitchControl);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("LimitSwitchControl: {0}", ftStatus));
                    }

                    ftStatus = WriteCommand(ftdiDevice, StopRate);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("StopRate error: {0}", ftStatus));
                    }

                    ftStatus = WriteCommand(ftdiDevice, GetAccelerationCommnad());
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("Acceleration error: {0}", ftStatus));
                    }

                    ftStatus = WriteCommand(ftdiDevice, GetMotorSpeedCommand());
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("MotorSpeed error: {0}", ftStatus));
                    }

                    ftStatus = WriteCommand(ftdiDevice, ShutterReleaseOff);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("ShutterReleaseOff error: {0}", ftStatus));
                    }

                    ftStatus = WriteCommand(ftdiDevice, SaveCurrentStateToEEProm);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("SaveCurrentStateToEEProm error: {0}", ftStatus));
                    }

                    // Get turntable info
                    this.MaxStepRate = GetMaxStepRate(ftdiDevice);
                    if (this.Status != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("GetMaxStepRate error: {0}", ftStatus));
                    }

                    ftStatus = GetBoardModelNumber(ftdiDevice);

                    ftStatus = GetManufacturerRunNumber(ftdiDevice);

                    ftStatus = GetManufacturerBoardSerialNo(ftdiDevice);
                }
                else
                {
                    throw new Exception("Turntable not found");
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("ResetTurntable(): ", ex);
                this.IsTurntableOnline = false;
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }
                ftdiDevice.Close();
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Close() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }
        }

        public void FactoryResetTurntable()
        {
            TT_Logger.Info("FactoryResetTurntable()");

            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();
            try
            {
                ftStatus = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception("Turntable not found: " + ftStatus);
                }

                if (ftStatus == FT_STATUS.FT_OK && this.NumberOfDevices != 0) // Are there any devices here
                {
                    ftStatus = ftdiDevice.OpenByIndex(0);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("OpenByIndex error: {0}", ftStatus));
                    }

                    // Reset to factory default
                    ftStatus = WriteCommand(ftdiDevice, FactoryDefaultReset);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("FactoryDefaultReset: {0}", ftStatus));
                    }
                }
                else
                {
                    throw new Exception("No turntable found");
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("FactoryResetTurntable()", ex);
                this.IsTurntableOnline = false;
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }
                ftdiDevice.Close();
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Close() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }
        }

        public void RotateTable()
        {
            TT_Logger.Info("Rotate table");

            #region Locals
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();
            #endregion

            try
            {
                ftStatus = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetNumberOfDevices() error: {0}", ftStatus));
                }

                ftStatus = ftdiDevice.OpenByIndex(0);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("OpenByIndex() error: {0}", ftStatus));
                }

                // Select XYZ motor
                ftStatus = WriteCommand(ftdiDevice, XMotor);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("XMotor error: {0}", ftStatus));
                }

                ftStatus = WriteCommand(ftdiDevice, GetMotorSpeedCommand());
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Motor Speed error: {0}", ftStatus));
                }

                string tempAcceleration = GetAccelerationCommnad();
                ftStatus = WriteCommand(ftdiDevice, tempAcceleration);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Acceleration error: {0}", ftStatus));
                }

                // Set the step command - this is the command to move to a particular location.
                string step = GetStep();

                // Calculate timeout
                double distance = System.Convert.ToDouble(step.Substring(0, step.Length - 2));
                double accel = System.Convert.ToDouble(tempAcceleration.Substring(0, tempAcceleration.Length - 1));
                TurntableTimeout = Math.Abs(2 * distance / accel) * 1000;
                if (TurntableTimeout < 3 * 1000
                    )
                {
                    TurntableTimeout = 3 * 1000;
                }

                ftStatus = WriteCommand(ftdiDevice, step);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Step write error: {0}", ftStatus));
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("RotateTable(): ", ex);
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }
                ftdiDevice.Close();
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Close() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }
        }

        public void ContinuousRotateTable(Rotation dir)
        {
            TT_Logger.Info("Rotate table continuously");

            #region Locals
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();
            #endregion

            try
            {
                ftStatus = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetNumberOfDevices() error: {0}", ftStatus));
                }

                ftStatus = ftdiDevice.OpenByIndex(0);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("OpenByIndex() error: {0}", ftStatus));
                }

                // Select XYZ motor
                ftStatus = WriteCommand(ftdiDevice, XMotor);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception("X error: " + ftStatus);
                }

                // Set the step command - this is the command to move to a particular location.
                string step = dir == Rotation.cw ? this.MotorSlewCCW : this.MotorSlewCW;

                ftStatus = WriteCommand(ftdiDevice, step);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception("Slew error: " + ftStatus);
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("ContinuousRotateTable(): ", ex);
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }
                ftdiDevice.Close();
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Close() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }
        }

        /// <summary>
        /// Code will not return from this function until the stepper is moving at target speed.
        /// Throws if it is not moving at target speed within TurntableTimeout.
        /// </summary>
        public void WaitForSpinUp()
        {
            int currentSpeed = 0;
            Int32.TryParse(GetTargetSpeed(), out int targetSpeed);
            DateTime timeout = DateTime.Now.AddMilliseconds(this.TurntableTimeout);
            do
            {
                currentSpeed = GetCurrentSpeed();
            } while (currentSpeed < targetSpeed && DateTime.Now < timeout);
            if (currentSpeed < targetSpeed)
            {
                throw new Exception(string.Format("WaitForSpinUp(): speed {0} not at target speed {1} after timeout", currentSpeed, targetSpeed));
            }
        }

        public void StopTableRotation()
        {
            TT_Logger.Info("Stop Table Rotation");

            #region Locals
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();
            #endregion

            try
            {
                ftStatus = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetNumberOfDevices() error: {0}", ftStatus));
                }

                ftStatus = ftdiDevice.OpenByIndex(0);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("OpenByIndex() error: {0}", ftStatus));
                }

                // Select XYZ motor
                ftStatus = WriteCommand(ftdiDevice, XMotor);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("X error: {0}", ftStatus));
                }

                // Abort and wait for stepper to stop
                ftStatus = WriteCommand(ftdiDevice, MotorStopAndWait);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Step write error: {0}", ftStatus));
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("StopTableRotation(): ", ex);
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }

                ftdiDevice.Close();
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Close() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }
        }

        public bool GetTurntableInfo()
        {
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();

            try
            {
                ftStatus = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetNumberOfDevices() error: {0}", ftStatus));
                }
                if (this.NumberOfDevices == 0)
                {
                    ftStatus = FT_STATUS.FT_DEVICE_NOT_FOUND;
                    this.Model = "";
                    this.DegreesOfRotation = 0;
                    this.DegreePerStepMultiplier = 17.7777;
                    this.NumberOfShots = 0;
                    this.DirectionOfRotation = Rotation.cw;
                    this.Steps = "";
                    this.ExposureDelayTime = 0;
                    this.IsTurntableOnline = false;

                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("NumberOfDevices=0: {0}", ftStatus));
                    }
                }
                else
                {
                    ftStatus = ftdiDevice.OpenByIndex(0);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("OpenByIndex() error: {0}", ftStatus));
                    }

                    // Get driver version
                    ftStatus = ftdiDevice.GetDriverVersion(ref this._driverVersion);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception("GetDriverVersion Error: " + ftStatus);
                    }

                    // Get board number
                    ftStatus = GetBoardModelNumber(ftdiDevice);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("GetBoardNumber() error: {0}", ftStatus));
                    }                  

                    ftStatus = ftdiDevice.GetCOMPort(out this.ComPort);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("GetCOMPort() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.GetSerialNumber(out this._sn);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("GetSerialNumber() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.GetDeviceID(ref this.ChipID);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception("GetDeviceID error: " + ftStatus);
                    }

                    ftStatus = ftdiDevice.GetDeviceType(ref this.ChipType);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("GetDeviceType() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.GetDescription(out this.Description);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("GetDescriptiion() error: {0}", ftStatus));
                    }

                    this.CopyrightInfo = GetSecurityCode(ftdiDevice);

                    this.IsTurntableOnline = true;
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("GetTurntableInfo(): ", ex);
                this.IsTurntableOnline = false;
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }
                ftdiDevice.Close();
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Close() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }

            return this.IsTurntableOnline;
        }

        public string GetChipType(FTDI.FT_DEVICE deviceType)
        {
            if (this.BoardChipType.ContainsKey(deviceType))
            {
                return this.BoardChipType[deviceType];
            }

            return "Unknown";
        }


        private void LoadBoardChipType()
        {
            if (this.BoardChipType != null)
            {
                this.BoardChipType.Clear();
                this.BoardChipType = null;
            }

            this.BoardChipType = new Dictionary<FTDI.FT_DEVICE, string>();
            this.BoardChipType.Add(FTDI.FT_DEVICE.FT_DEVICE_100AX, "100ax");
            this.BoardChipType.Add(FTDI.FT_DEVICE.FT_DEVICE_2232, "2232");
            this.BoardChipType.Add(FTDI.FT_DEVICE.FT_DEVICE_2232H, "2232H");
            this.BoardChipType.Add(FTDI.FT_DEVICE.FT_DEVICE_232H, "232H");
            this.BoardChipType.Add(FTDI.FT_DEVICE.FT_DEVICE_232R, "232R");
            this.BoardChipType.Add(FTDI.FT_DEVICE.FT_DEVICE_4232H, "4232H");
            this.BoardChipType.Add(FTDI.FT_DEVICE.FT_DEVICE_AM, "AM");
            this.BoardChipType.Add(FTDI.FT_DEVICE.FT_DEVICE_BM, "BM");
            this.BoardChipType.Add(FTDI.FT_DEVICE.FT_DEVICE_X_SERIES, "X-Series");
            this.BoardChipType.Add(FTDI.FT_DEVICE.FT_DEVICE_UNKNOWN, "Unknown");

        }

        FT_STATUS WriteCommand(FTDI ftdiDevice, string command)
        {
            TT_Logger.Info("WriteCommand(): " + command);

            #region Locals
            uint bytesRead = 0;
            uint bytesWritten = 0;
            uint bufferSize = 0;
            string buffer = new string(' ', 64); //Adjust as needed
            FT_STATUS retVal = FT_STATUS.FT_OK;
            #endregion

            try
            {
                // Write command
                retVal = ftdiDevice.Write(command, command.Length, ref bytesWritten);
#if !DEBUG
                if (retVal != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Write() error: {0}", retVal));
                }
#endif
                // Have to wait for the data to arrive in the FT queue
                System.Threading.Thread.Sleep(this.StepperSettleTime);

                // Create timer to check read status after timeout
                using (System.Timers.Timer ReadResponseTimer = new System.Timers.Timer())
                {
                    try
                    {
                        // Set Elapsed timer event handler
                        ReadResponseTimer.Elapsed += (sender, e) => ReadResponse_Elapsed();
                        ReadResponseTimer.AutoReset = false;
                        ReadResponseTimer.Interval = this.TurntableTimeout;
                        ReadResponseTimer.Enabled = true;
                        ReadResponseTimer.Start();
                        TT_Logger.Info(string.Format("Start time: {0}", DateTime.Now.ToString("h:mm:ss.fff tt")));

                        // Read response
                        IsTimerRunning = true;
                        do
                        {
                            retVal = ftdiDevice.GetRxBytesAvailable(ref bufferSize);
                            if (retVal != FT_STATUS.FT_OK)
                            {
                                throw new Exception(string.Format("GetRxBytesAvailable() error: {0}", retVal));
                            }

                            retVal = ftdiDevice.Read(out buffer, bufferSize, ref bytesRead);
                            if (retVal != FT_STATUS.FT_OK)
                            {
#if !DEBUG
                                throw new Exception(string.Format("Read() error: {0}", retVal));
#endif
                            }

                            // X-15? doesn't get a response until the move is complete!
                        } while (!buffer.Contains("*") && retVal == FT_STATUS.FT_OK && IsTimerRunning);

                        ReadResponseTimer.Stop();
                        TT_Logger.Info(string.Format("End time: {0}", DateTime.Now.ToString("h:mm:ss.fff tt")));
                    }
                    catch (Exception ex)
                    {
                        TT_Logger.Error("WriteCommand() Read loop: ", ex);
                        ReadResponseTimer.Stop();
                        throw;
                    }
                }

                retVal = !buffer.Contains("*") || retVal != FT_STATUS.FT_OK ? FT_STATUS.FT_IO_ERROR : FT_STATUS.FT_OK;      // Check buffer for issues
                if (retVal != FT_STATUS.FT_OK)
                {
#if !DEBUG
                    TT_Logger.Error($"WriteCommand(): {retVal}");
                    throw new Exception($"WriteCommand(): {retVal}");
#endif
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("WriteCommand(): ", ex);
                throw;
            }
            finally
            {
                // Clear buffer
                retVal = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (retVal != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Purge() error: {0}", retVal));
                }

                this.Status = retVal;
            }

            return retVal;
        }

        private void ReadResponse_Elapsed()
        {
            TT_Logger.Info("Write cmd timed out");
            IsTimerRunning = false;
        }

        string GetSecurityCode(FTDI ftdiDevice)
        {
            TT_Logger.Info("GetSecurityCode()");

            #region Locals
            uint bytesRead = 0;
            uint bytesWritten = 0;
            uint bufferSize = 0;
            string buffer = new string(' ', 64); //Adjust as needed
            string securityCode = "";
            FT_STATUS retVal = FT_STATUS.FT_OK;
            #endregion

            try
            {
                // Write command
                retVal = ftdiDevice.Write(ReportCopyright, 4, ref bytesWritten);
                if (retVal != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("ReportCopyright error: {0}", retVal));
                }

                // Have to wait for the data to arrive in the FT queue
                System.Threading.Thread.Sleep(this.StepperSettleTime);

                // Read response
                retVal = ftdiDevice.GetRxBytesAvailable(ref bufferSize);
                if (retVal != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetRxBytesAvailable() error: {0}", retVal));
                }

                retVal = ftdiDevice.Read(out buffer, bufferSize, ref bytesRead);
                if (retVal != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("OpenByIndex() error: {0}", retVal));
                }

                // Extract data from response
                int headerEnd = buffer.IndexOf((char)0xA) + 1;
                int bufferEnd = buffer.IndexOf((char)0xD, headerEnd);
                securityCode = GetParameter(buffer, 3);
            }
            catch (Exception ex)
            {
                TT_Logger.Error("GetSecurityCode(): ", ex);
                throw;
            }
            finally
            {
                retVal = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (retVal != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Purge() error: {0}", retVal));
                }

                this.Status = retVal;
            }
            return securityCode;
        }

        public string GetMicrostepSize()
        {
            TT_Logger.Info("GetMicrostepSize()");

            #region Locals
            uint bytesRead = 0;
            uint bytesWritten = 0;
            uint bufferSize = 0;
            string buffer = new string(' ', 64);
            string microstepSize = "";
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();
            #endregion

            try
            {
                ftStatus = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Number of devices error: {0}", ftStatus));
                }

                if (ftStatus == FT_STATUS.FT_OK && this.NumberOfDevices != 0) // Are there any devices here
                {
                    ftStatus = ftdiDevice.OpenByIndex(0);
                    ftStatus = ftdiDevice.Write(ReportMicrostepSize, 4, ref bytesWritten);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("ReportMicrostepSize error: {0}", ftStatus));
                    }

                    // Have to wait for the data to arrive in the FT queue
                    System.Threading.Thread.Sleep(this.StepperSettleTime);

                    // Read response
                    ftStatus = ftdiDevice.GetRxBytesAvailable(ref bufferSize);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("GetRxBytesAvailable() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.Read(out buffer, bufferSize, ref bytesRead);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("Read() error: {0}", ftStatus));
                    }

                    microstepSize = GetParameter(buffer, 2);
                }
                else
                {
                    throw new Exception("Turntable not found");
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("GetMicrostepSize()", ex);
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }
                ftdiDevice.Close();
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Close() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }

            return microstepSize;
        }

        public double GetGearRatio()
        {
            TT_Logger.Info("GetGearRatio()");

            return this.GearRatio;
        }

        public double GetAnglePerStep()
        {
            return this.AnglePerStep;
        }

        public string GetTargetSpeed()
        {
            TT_Logger.Info("GetTargetSpeed()");

            #region Locals
            uint bytesRead = 0;
            uint bytesWritten = 0;
            uint bufferSize = 0;
            string buffer = new string(' ', 64); //Adjust as needed
            string targetSpeed = "";
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();
            #endregion

            try
            {
                ftStatus = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetNumberOfDevices() error: {0}", ftStatus));
                }

                if (this.Status == FT_STATUS.FT_OK && this.NumberOfDevices != 0) // Are there any devices here
                {
                    ftStatus = ftdiDevice.OpenByIndex(0);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("OpenByIndex() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.Write(ReportTargetSpeed, 3, ref bytesWritten);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("ReportTargetSpeed error: {0}", ftStatus));
                    }

                    // Have to wait for the data to arrive in the FT queue
                    System.Threading.Thread.Sleep(this.StepperSettleTime);

                    // Read response
                    ftStatus = ftdiDevice.GetRxBytesAvailable(ref bufferSize);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("GetRxBytesAvailable() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.Read(out buffer, bufferSize, ref bytesRead);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("Read() error: {0}", ftStatus));
                    }

                    targetSpeed = GetParameter(buffer, 2);
                }
                else
                {
                    throw new Exception("No turntable found");
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("GetTargetSpeed(): ", ex);
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }
                ftdiDevice.Close();
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Close() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }

            return targetSpeed;
        }

        /// <summary>
        /// Returns speed in steps per second
        /// </summary>
        /// <returns></returns>
        public int GetCurrentSpeed()
        {
            TT_Logger.Info("GetTargetSpeed()");

            #region Locals
            uint bytesRead = 0;
            uint bytesWritten = 0;
            uint bufferSize = 0;
            string buffer = new string(' ', 64); //Adjust as needed
            int speed = 0;
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();
            #endregion

            try
            {
                ftStatus = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetNumberOfDevices() error: {0}", ftStatus));
                }

                if (this.Status == FT_STATUS.FT_OK && this.NumberOfDevices != 0) // Are there any devices here
                {
                    ftStatus = ftdiDevice.OpenByIndex(0);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("OpenByIndex() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.Write(ReportCurrentSpeed, 3, ref bytesWritten);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("ReportCurrentSpeed error: {0}", ftStatus));
                    }

                    // Have to wait for the data to arrive in the FT queue
                    System.Threading.Thread.Sleep(this.StepperSettleTime);

                    // Read response
                    ftStatus = ftdiDevice.GetRxBytesAvailable(ref bufferSize);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("GetRxBytesAvailable() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.Read(out buffer, bufferSize, ref bytesRead);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("Read() error: {0}", ftStatus));
                    }

                    Int32.TryParse(GetParameter(buffer, 2), out speed);
                }
                else
                {
                    throw new Exception("No turntable found");
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("GetTargetSpeed(): ", ex);
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }
                ftdiDevice.Close();
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Close() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }

            return speed;
        }

        public void SetLoadSpeed(bool UseLowSpeed)
        {
            // Assuming there is a low speed
            this.IsUseSlowSpeed = this.IsUseSlowSpeedAvailable ? UseLowSpeed : false;
            this.IsUseSlowAcceleration = this.IsUseSlowAccelerationAvailable ? UseLowSpeed : false;

            SendCommand(GetMotorSpeedCommand());
            SendCommand(GetAccelerationCommnad());        
        }

        private string GetMotorSpeedCommand()
        {
            return $"{(this.IsUseSlowSpeed ? this.SlowMotorSpeed : this.NormalMotorSpeed).ToString()}R";
        }

        private string GetAccelerationCommnad()
        {
            return $"{(this.IsUseSlowSpeed ? this.SlowAcceleration : this.NormalAcceleration).ToString()}P";
        }

        public bool SetTargetSpeed(int speed)
        {
            TT_Logger.Info("SetTargetSpeed()");

            #region Locals
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();
            #endregion

            try
            {
                ftStatus = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetNumberOfDevices() error: {0}", ftStatus));
                }

                if (ftStatus == FT_STATUS.FT_OK) // Are there any devices here
                {
                    ftStatus = ftdiDevice.OpenByIndex(0);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("OpenByIndex() error: {0}", ftStatus));
                    }

                    ftStatus = WriteCommand(ftdiDevice, $"{speed}R");

                    System.Threading.Thread.Sleep(this.StepperSettleTime);
                }
                else
                {
                    throw new Exception("No turntable found");
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("SetTargetSpeed(): ", ex);
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }
                ftdiDevice.Close();
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Close() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }

            return ftStatus == FT_STATUS.FT_OK ? true : false;
        }

        public int CalculateTargetSpeed(double RPM)
        {
            #region locals

            double microStep = 4;
            double anglePerStep = 1.8;
            double gearRatio = 1;

            #endregion

            try
            {
                microStep = Convert.ToDouble(this.GetMicrostepSize());
            }
            catch (Exception ex)
            {
                TT_Logger.Error("GetStepsPerSecond() error", ex);
                microStep = 4;
            }

            anglePerStep = GetAnglePerStep();

            gearRatio = GetGearRatio();

            return (int)System.Math.Round((360 / anglePerStep) * (64 / microStep) * (RPM / 60) * gearRatio, 0);
        }

        public uint GetMaxStepRate(FTDI ftdiDevice)
        {
            TT_Logger.Info("GetMaxStepRate()");

            #region Locals
            uint bytesRead = 0;
            uint bytesWritten = 0;
            uint bufferSize = 0;
            string buffer = new string(' ', 64); //Adjust as needed
            string maxSpeed = "";
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            #endregion

            try
            {
                ftStatus = ftdiDevice.Write(ReportBoardMaxStepRate, 5, ref bytesWritten);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("ReportBoardMaxStepRate error: {0}", ftStatus));
                }

                // Have to wait for the data to arrive in the FT queue
                System.Threading.Thread.Sleep(this.StepperSettleTime);

                // Read response
                ftStatus = ftdiDevice.GetRxBytesAvailable(ref bufferSize);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetRxBytesAvailable() error: {0}", ftStatus));
                }

                ftStatus = ftdiDevice.Read(out buffer, bufferSize, ref bytesRead);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Read() error: {0}", ftStatus));
                }

                // Extract data from response
                maxSpeed = GetParameter(buffer, 2);
            }
            catch (Exception ex)
            {
                TT_Logger.Error("GetMaxStepRate(): ", ex);
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }
            return System.Convert.ToUInt32(maxSpeed);
        }

        public int GetMaxRPM()
        {
            TT_Logger.Info("GetMaxRPM()");
            return this.MaxRPM;
        }        

        FT_STATUS GetBoardModelNumber(FTDI ftdiDevice)
        {
            TT_Logger.Info("GetBoardNumber()");

            #region Locals
            uint bytesRead = 0;
            uint bytesWritten = 0;
            uint bufferSize = 0;
            string buffer = new string(' ', 64); //Adjust as needed
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            #endregion

            try
            {
                if (string.IsNullOrWhiteSpace(this.BoardNumber))
                {
                    ftStatus = ftdiDevice.Write(ReportBoardNumber, 6, ref bytesWritten);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        string message = $"FTDI Error (16384?): {ftStatus}";
                        TT_Logger.Error(message);
                        throw new Exception($"ReportBoardNumber: {message}");
                    }

                    // Have to wait for the data to arrive in the FT queue
                    System.Threading.Thread.Sleep(this.StepperSettleTime);

                    // Read response
                    ftStatus = ftdiDevice.GetRxBytesAvailable(ref bufferSize);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("GetRxBytesAvailable(): {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.Read(out buffer, bufferSize, ref bytesRead);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("Read(): {0}", ftStatus));
                    }

                    // Extract data from response
                    this.BoardNumber = GetParameter(buffer, 2);                    
                }

                this.Model = this.GetModelNumber(this.BoardNumber);
            }
            catch (Exception ex)
            {
                TT_Logger.Error("GetBoardNumber", ex);
                this.Status = ftStatus;
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }

            return ftStatus;
        }        

        public string GetModelNumber(string boardNumber)
        {
            TT_Logger.Info(string.Format("GetModelNumber(): {0}", boardNumber));

            #region Locals
            #endregion

            try
            {                
                return this.ModelNumber;
            }
            catch (Exception ex)
            {
                TT_Logger.Error("GetModelNumber(): ", ex);                
                throw;
            }
        }

        public FT_STATUS SetNewBoardNumber()
        {
            TT_Logger.Info("SetNewBoardNumber()");

            #region Locals
            FT_STATUS retVal = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();            
            #endregion

            try
            {
                retVal = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);
                if (retVal != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetNumberOfDevices(): {0}", retVal));
                }

                if (this.NumberOfDevices == 0)
                    throw new Exception("No turntable found");

                retVal = ftdiDevice.OpenByIndex(0);
                if (retVal != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("OpenByIndex() error: {0}", retVal));
                }

                this.BoardNumber = this.NewBoardNumber;                
                retVal = SetBoardNumber(ftdiDevice);
            }
            catch (Exception ex)
            {
                TT_Logger.Error("SetNewBoardNumber", ex);
                throw;
            }
            finally
            {
                retVal = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (retVal != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("Purge() error: {0}", retVal));
                }
                ftdiDevice.Close();
                if (retVal != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Close() error: {0}", retVal));
                }

                this.Status = retVal;
            }

            return retVal;
        }       

        private FT_STATUS SetBoardNumber(FTDI ftdiDevice)
        {
            TT_Logger.Info("SetBoardNumber()");

            #region Locals
            if (string.IsNullOrWhiteSpace(this.BoardNumber))
                return FT_STATUS.FT_OK;

            string boardNumber = this.BoardNumber + "e";
            FT_STATUS retVal = FT_STATUS.FT_OK;
            #endregion

            try
            {
                retVal = WriteCommand(ftdiDevice, "65536e");
                retVal = WriteCommand(ftdiDevice, boardNumber);
            }
            catch (Exception ex)
            {
                TT_Logger.Error("SetBoardNumber(): ", ex);
                throw;
            }
            finally
            {
                retVal = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (retVal != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Purge() error: {0}", retVal));
                }

                this.Status = retVal;
            }

            return retVal;
        }

        public string GetBrabevioBoardNumber()
        {
            #region Locals
            uint bytesRead = 0;
            uint bytesWritten = 0;
            uint bufferSize = 0;
            string buffer = new string(' ', 64); //Adjust as needed
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();
            

            #endregion

            try
            {
                ftStatus = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetBrabevioBoardNumber(): {0}", ftStatus));
                }

                // Are there any devices here
                if (ftStatus == FT_STATUS.FT_OK && this.NumberOfDevices != 0)
                {
                    ftStatus = ftdiDevice.OpenByIndex(0);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("OpenByIndex() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.Write(ReportBoardNumber, 6, ref bytesWritten);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("ReportBoardNumber: {0}", ftStatus));
                    }

                    // Have to wait for the data to arrive in the FT queue
                    System.Threading.Thread.Sleep(this.StepperSettleTime);

                    // Read response
                    ftStatus = ftdiDevice.GetRxBytesAvailable(ref bufferSize);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("GetRxBytesAvailable() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.Read(out buffer, bufferSize, ref bytesRead);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("Read() error: {0}", ftStatus));
                    }

                    // Extract data from response
                    this.BoardNumber = GetParameter(buffer, 2);
                }
                else
                {
                    this.IsTurntableOnline = false;
                    throw new Exception("No turntable found");
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("GetBrabevioBoardNumber(): ", ex);
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }
                ftdiDevice.Close();
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Close() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }
            
            return this.BoardNumber;
        }

        public string GetFirmwareBoardNumber()
        {
            #region Locals
            uint bytesRead = 0;
            uint bytesWritten = 0;
            uint bufferSize = 0;
            string buffer = new string(' ', 64); //Adjust as needed
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();
            #endregion

            try
            {
                ftStatus = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);

                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetFirmwareBoardNumber(): {0}", ftStatus));
                }

                if (ftStatus == FT_STATUS.FT_OK && this.NumberOfDevices != 0) // Are there any devices here
                {
                    ftStatus = ftdiDevice.OpenByIndex(0);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("OpenByIndex() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.Write(ReportFirmwareBoardType, 6, ref bytesWritten);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("ReportFirmwareBoardType error: {0}", ftStatus));
                    }

                    // Have to wait for the data to arrive in the FT queue
                    System.Threading.Thread.Sleep(this.StepperSettleTime);

                    // Read response
                    ftStatus = ftdiDevice.GetRxBytesAvailable(ref bufferSize);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("GetRxBytesAvailable() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.Read(out buffer, bufferSize, ref bytesRead);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("Read() error: {0}", ftStatus));
                    }

                    // Extract data from response
                    this.FirmwareBoardNumber = buffer.Substring(buffer.LastIndexOf(',') + 1, buffer.Length - buffer.LastIndexOf(',') - 4);
                }
                else
                {
                    this.IsTurntableOnline = false;
                    throw new Exception("No turntable found");
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("GetFirmwareBoardNumber(): ", ex);
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }
                ftdiDevice.Close();
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Close() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }

            return this.FirmwareBoardNumber;
        }

        public string GetFirmwareSerialNumber()
        {
            #region Locals
            uint bytesRead = 0;
            uint bytesWritten = 0;
            uint bufferSize = 0;
            string buffer = new string(' ', 64); //Adjust as needed
            string firmwareSerialNumber = "";          
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();
            #endregion

            try
            {
                ftStatus = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetFirmwareSerialNumber(): {0}", ftStatus));
                }

                // Are there any devices here
                if (ftStatus == FT_STATUS.FT_OK && this.NumberOfDevices != 0)
                {
                    ftStatus = ftdiDevice.OpenByIndex(0);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("OpenByIndex() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.Write(ReportBoardSerialNumber, 6, ref bytesWritten);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("ReportBoardSerialNumber error: {0}", ftStatus));
                    }

                    // Have to wait for the data to arrive in the FT queue
                    System.Threading.Thread.Sleep(this.StepperSettleTime);

                    // Read response
                    ftStatus = ftdiDevice.GetRxBytesAvailable(ref bufferSize);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("GetRxBytesAvailable() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.Read(out buffer, bufferSize, ref bytesRead);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("Read() error: {0}", ftStatus));
                    }

                    // Extract data from response
                   firmwareSerialNumber = buffer.Substring(buffer.LastIndexOf(',') + 1, buffer.Length - buffer.LastIndexOf(',') - 4);
                }
                else
                {
                    this.IsTurntableOnline = false;
                    throw new Exception("No turntable found");
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("GetFirmwareSerialNumber(): ", ex);
                this.IsTurntableOnline = false;
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }
                ftdiDevice.Close();
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Close() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }
            this.FirmWareSerialNumber = System.Convert.ToUInt32(firmwareSerialNumber).ToString("D4");

            return this.FirmWareSerialNumber;
        }

        public string GetFirmwareRunNumber()
        {
            #region Locals
            uint bytesRead = 0;
            uint bytesWritten = 0;
            uint bufferSize = 0;
            string buffer = new string(' ', 64); //Adjust as needed
            string firmwareRunNumber = "";            
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();
            #endregion

            try
            {
                ftStatus = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetFirmwareRunNumber(): {0}", ftStatus));
                }

                // Are there any devices here
                if (ftStatus == FT_STATUS.FT_OK && this.NumberOfDevices != 0)
                {
                    ftStatus = ftdiDevice.OpenByIndex(0);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("OpenByIndex() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.Write(ReportFirmwareRunNumber, 6, ref bytesWritten);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("GetFirmwareRunNumber(): {0}", ftStatus));
                    }

                    // Have to wait for the data to arrive in the FT queue
                    System.Threading.Thread.Sleep(this.StepperSettleTime);

                    // Read response
                    ftStatus = ftdiDevice.GetRxBytesAvailable(ref bufferSize);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("GetRxBytesAvailable() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.Read(out buffer, bufferSize, ref bytesRead);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("Read() error: {0}", ftStatus));
                    }

                    // Extract data from response
                    firmwareRunNumber = buffer.Substring(buffer.LastIndexOf(',') + 1, buffer.Length - buffer.LastIndexOf(',') - 4);
                }
                else
                {
                    this.IsTurntableOnline = false;
                    throw new Exception("No turntable found");
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("GetFirmwareRunNumber(): ", ex);
                this.IsTurntableOnline = false;
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }
                ftdiDevice.Close();
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Close() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }

            // Needs special processing
            if (!string.IsNullOrWhiteSpace(firmwareRunNumber))
            {
                ulong packedRunNumber = System.Convert.ToUInt64(firmwareRunNumber);
                string Letter = "";
                uint number = 0;
                uint letterCode = 0;

                number = (uint)(packedRunNumber & 0x0000FFFF);
                letterCode = (uint)((packedRunNumber & 0x00FF0000) >> 16);
                if (letterCode >= 'A' && letterCode <= 'Z')
                {
                    Letter = System.Convert.ToChar(letterCode).ToString();
                }
                else
                {
                    Letter = letterCode.ToString("X");
                }

                this.FirmwareRunNumber = Letter + number.ToString();
            }
            return this.FirmwareRunNumber;
        }

        public string GetFirmwareReferenceNumber()
        {
            #region Locals
            uint bytesRead = 0;
            uint bytesWritten = 0;
            uint bufferSize = 0;
            string buffer = new string(' ', 64); //Adjust as needed
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();
            #endregion

            try
            {
                ftStatus = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetFirmwareReferenceNumber(): {0}", ftStatus));
                }

                // Are there any devices here
                if (ftStatus == FT_STATUS.FT_OK && this.NumberOfDevices != 0)
                {
                    ftStatus = ftdiDevice.OpenByIndex(0);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("OpenByIndex() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.Write(ReportFirmwareReferenceNumber, 6, ref bytesWritten);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("GetFirmwareReferenceNumber(): {0}", ftStatus));
                    }

                    // Have to wait for the data to arrive in the FT queue
                    System.Threading.Thread.Sleep(this.StepperSettleTime);

                    // Read response
                    ftStatus = ftdiDevice.GetRxBytesAvailable(ref bufferSize);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("GetRxBytesAvailable() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.Read(out buffer, bufferSize, ref bytesRead);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("Read() error: {0}", ftStatus));
                    }

                    // Extract data from response
                    this.FirmwareReferenceNumber = buffer.Substring(buffer.LastIndexOf(',') + 1, buffer.Length - buffer.LastIndexOf(',') - 4);
                }
                else
                {
                    this.IsTurntableOnline = false;
                    throw new Exception("No turtable found");
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("GetFirmwareReferenceNumber(): ", ex);
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }
                ftdiDevice.Close();
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Close() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }

            return this.FirmwareReferenceNumber;
        }

        public string GetFirmwareFlags()
        {
            #region Locals
            uint bytesRead = 0;
            uint bytesWritten = 0;
            uint bufferSize = 0;
            string buffer = new string(' ', 64); //Adjust as needed
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();
            #endregion

            try
            {
                ftStatus = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetFirmwareFlags(): {0}", ftStatus));
                }

                // Are there any devices here
                if (ftStatus == FT_STATUS.FT_OK && this.NumberOfDevices != 0)
                {
                    ftStatus = ftdiDevice.OpenByIndex(0);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("OpenByIndex() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.Write(ReportFirmwareFlags, 6, ref bytesWritten);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("GetFirmwareFlags(): {0}", ftStatus));
                    }

                    // Have to wait for the data to arrive in the FT queue
                    System.Threading.Thread.Sleep(this.StepperSettleTime);

                    // Read response
                    ftStatus = ftdiDevice.GetRxBytesAvailable(ref bufferSize);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("GetRxBytesAvailable() error: {0}", ftStatus));
                    }

                    ftStatus = ftdiDevice.Read(out buffer, bufferSize, ref bytesRead);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("Read() error: {0}", ftStatus));
                    }

                    // Extract data from response
                    this.FirmwareFlags = buffer.Substring(buffer.LastIndexOf(',') + 1, buffer.Length - buffer.LastIndexOf(',') - 4);
                }
                else
                {
                    this.IsTurntableOnline = false;
                    throw new Exception("No turntable found");
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("GetFirmwareFlags(): ", ex);
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }
                ftdiDevice.Close();
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Close() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }

            return this.FirmwareFlags;
        }

        FT_STATUS GetManufacturerBoardSerialNo(FTDI ftdiDevice)
        {
            #region Locals
            uint bytesRead = 0;
            uint bytesWritten = 0;
            uint bufferSize = 0;
            string buffer = new string(' ', 64); //Adjust as needed            
            this.BoardSerialNumber = "";
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            #endregion

            try
            {
                ftStatus = ftdiDevice.Write(ReportBoardSerialNumber, 6, ref bytesWritten);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetManufacturerBoardSerialNo(): {0}", ftStatus));
                }

                // Have to wait for the data to arrive in the FT queue
                System.Threading.Thread.Sleep(this.StepperSettleTime);

                // Read response
                ftStatus = ftdiDevice.GetRxBytesAvailable(ref bufferSize);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetManufacturerBoardSerialNo(): {0}", ftStatus));
                }

                ftStatus = ftdiDevice.Read(out buffer, bufferSize, ref bytesRead);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetManufacturerBoardSerialNo(): {0}", ftStatus));
                }

                // Extract data from response
                this.BoardSerialNumber = buffer.Substring(buffer.LastIndexOf(',') + 1, buffer.Length - buffer.LastIndexOf(',') - 4);
            }
            catch (Exception ex)
            {
                TT_Logger.Error("GetManufacturerBoardSerialNo(): ", ex);
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }

            return ftStatus;
        }

        FT_STATUS GetManufacturerRunNumber(FTDI ftdiDevice)
        {
            #region Locals
            uint bytesRead = 0;
            uint bytesWritten = 0;
            uint bufferSize = 0;
            string buffer = new string(' ', 64); //Adjust as needed
            string runNumber = "";
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            #endregion

            try
            {
                ftStatus = ftdiDevice.Write(ReportFirmwareRunNumber, 6, ref bytesWritten);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("FTDI Error: {0}", ftStatus));
                }

                // Have to wait for the data to arrive in the FT queue
                System.Threading.Thread.Sleep(this.StepperSettleTime);

                // Read response
                ftStatus = ftdiDevice.GetRxBytesAvailable(ref bufferSize);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("FTDI Error: {0}", ftStatus));
                }

                ftStatus = ftdiDevice.Read(out buffer, bufferSize, ref bytesRead);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("FTDI Error: {0}", ftStatus));
                }

                // Extract data from response
                runNumber = buffer.Substring(buffer.LastIndexOf(',') + 1, buffer.Length - buffer.LastIndexOf(',') - 4);
            }
            catch (Exception ex)
            {
                TT_Logger.Error("GetManufacturerRunNumber(): ", ex);
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }

            return ftStatus;
        }

        public int MicrostepsPerRevolution()
        {
            return 0;
        }

        string GetStep()
        {
            #region Locals
            double step;
            int numShots = this.NumberOfShots;
            #endregion

            if (this.NumberOfShots > 1)
            {
                if (this.DegreesOfRotation == 360)
                {
                    numShots++;
                }

                step = this.DegreesOfRotation / (double)(numShots - 1) * this.DegreePerStepMultiplier;
            }
            else
            {
                step = 0;
            }

            string dir = this.DirectionOfRotation == Rotation.cw ? "-" : "+";

            int tempStep = (int)System.Math.Round(step);
            if (tempStep == 0)
            {
                TT_Logger.Error($"Invalid step size {tempStep}");
                throw new Exception($"Invalid step size {tempStep}");
            }
            return $"{dir}{tempStep.ToString()}SI";
        }

        public void InitialiseSequence()
        {
            #region locals
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();
            #endregion

            try
            {
                ftStatus = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetNumberOfDevices() error: {0}", ftStatus));
                }

                if (ftStatus == FT_STATUS.FT_OK) // Are there any devices here
                {
                    ftStatus = ftdiDevice.OpenByIndex(0);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception($"OpenByIndex: {ftStatus}");
                    }

                    // Set limit switch control mode
                    ftStatus = WriteCommand(ftdiDevice, LimitSwitchControl);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("LimitSwitchControl: {0}", ftStatus));
                    }

                    // Set processor clock control
                    ftStatus = WriteCommand(ftdiDevice, ProcessorClock);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("ProcessorClock: {0}", ftStatus));
                    }

                    // Set verbose mode
                    ftStatus = WriteCommand(ftdiDevice, VerboseMode);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("VerboseMode: {0}", ftStatus));
                    }

                    // Set stepping resolution
                    ftStatus = WriteCommand(ftdiDevice, StepMode);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("StepMode: {0}", ftStatus));
                    }

                    // Set microstep
                    ftStatus = WriteCommand(ftdiDevice, MicrostepSize);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("MicrostepSize: {0}", ftStatus));
                    }

                    // Set max step rate
                    ftStatus = WriteCommand(ftdiDevice, StopRate);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("StopRate: {0}", ftStatus));
                    }

                    // Set acceleration
                    ftStatus = WriteCommand(ftdiDevice, GetAccelerationCommnad());
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("Acceleration: {0}", ftStatus));
                    }

                    // Set power mode
                    ftStatus = WriteCommand(ftdiDevice, MotorPowerMode);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("MotorPowerMode: {0}", ftStatus));
                    }

                    // Set motor speed
                    ftStatus = WriteCommand(ftdiDevice, GetMotorSpeedCommand());
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("MotorSpeed: {0}", ftStatus));
                    }

                    // Reset TTL
                    ftStatus = WriteCommand(ftdiDevice, ClearTTLValues);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("ClearTTLValues: {0}", ftStatus));
                    }

                    // Turn shutter off
                    ftStatus = WriteCommand(ftdiDevice, ShutterReleaseOff);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("ShutterReleaseOff: {0}", ftStatus));
                    }

                    // Zero motor
                    ftStatus = WriteCommand(ftdiDevice, ZeroMotorLocation);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("ZeroMotorLocation: {0}", ftStatus));
                    }

                    // Set winding power level
                    ftStatus = WriteCommand(ftdiDevice, WindingsPowerLevel);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("WindingsPowerLevel: {0}", ftStatus));
                    }

                    this.IsTurntableOnline = true;
                }
                else
                {
                    this.IsTurntableOnline = false;
                    throw new Exception("No turntable found");
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("InitialiseSequence(): ", ex);
                this.IsTurntableOnline = false;
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }
                ftStatus = ftdiDevice.Close();
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Close() error: {0}", ftStatus));
                }
                this.Status = ftStatus;
            }
        }

        public void SetStartPoint()
        {
            SendCommand(this.CurrentLocationMark);
        }

        public void ReturnToStartPoint()
        {
            SendCommand(this.CurrentLocationGotoMark);
        }

        public void CableRelease()
        {
            #region Locals
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();
            #endregion

            try
            {
                ftStatus = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("GetNumberOfDevices() error: {0}", ftStatus));
                }

                if (ftStatus == FT_STATUS.FT_OK) // Are there any devices here
                {
                    ftStatus = ftdiDevice.OpenByIndex(0);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("OpenByIndex() error: {0}", ftStatus));
                    }

                    ftStatus = WriteCommand(ftdiDevice, ShutterReleaseHalfOn);                    
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("ShutterReleaseHalfOn: {0}", ftStatus));
                    }
                    System.Threading.Thread.Sleep(this.StepperSettleTime);
                    ftStatus = WriteCommand(ftdiDevice, ShutterReleaseFullOn);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("ShutterReleaseFullOn: {0}", ftStatus));
                    }
                    ftStatus = WriteCommand(ftdiDevice, ShutterReleaseOff);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("ShutterReleaseOff: {0}", ftStatus));
                    }
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("CableRelease()", ex);
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("Purge() error: {0}", ftStatus));
                }
                ftdiDevice.Close();
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("Close() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }
        }

        /// <summary>
        /// Split string and return the parameter at the given index.
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        string GetParameter(string buffer, int index)
        {

            char[] delimiter = { ',', '\r', '\n' };
            string[] split = buffer.Split(delimiter);
            return split[index];
        }

        public bool SendCommand(string command)
        {
            TT_Logger.Info($"SendCommand(): {command}");

            #region Locals
            FT_STATUS ftStatus = FT_STATUS.FT_OK;
            FTDI ftdiDevice = new FTDI();
            #endregion

            try
            {
                ftStatus = ftdiDevice.GetNumberOfDevices(ref this.NumberOfDevices);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception($"SendCommand().GetNumberOfDevices() error: {ftStatus}");
                }

                if (ftStatus == FT_STATUS.FT_OK) // Are there any devices here
                {
                    ftStatus = ftdiDevice.OpenByIndex(0);
                    if (ftStatus != FT_STATUS.FT_OK)
                    {
                        throw new Exception(string.Format("SendCommand().OpenByIndex() error: {0}", ftStatus));
                    }

                    ftStatus = WriteCommand(ftdiDevice, command);

                    System.Threading.Thread.Sleep(this.StepperSettleTime);
                }
                else
                {
                    throw new Exception("No turntable found");
                }
            }
            catch (Exception ex)
            {
                TT_Logger.Error("SendCommand(): ", ex);
                throw;
            }
            finally
            {
                ftStatus = ftdiDevice.Purge(FTDI.FT_PURGE.FT_PURGE_RX);
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    ftdiDevice.Close();
                    throw new Exception(string.Format("SendCommand().Purge() error: {0}", ftStatus));
                }
                ftdiDevice.Close();
                if (ftStatus != FT_STATUS.FT_OK)
                {
                    throw new Exception(string.Format("SendCommand().Close() error: {0}", ftStatus));
                }

                this.Status = ftStatus;
            }

            return ftStatus == FT_STATUS.FT_OK ? true : false;
        }
    }
}
