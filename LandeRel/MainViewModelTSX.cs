/*
 * The TSX controller's latest readings and the datalog selection flags are kept here as notifying
 * properties for the TSX pages. The link writes each reading into the property named by its key,
 * through reflection and Convert.ChangeType. So each property's type decides how the float
 * arrives: int properties get it rounded, the string gets its text, and floats get it as is. Every
 * setter goes through SetProperty, which raises PropertyChanged only on a real change.
 */
namespace LandeRel
{
    /// <summary>
    /// The TSX controller's readings, which the TSX pages bind to and the link fills by property name.
    /// The error words are bit masks. Each IS…CHECKED flag picks a reading for datalogging; nothing
    /// clears them, so every reading is graphed.
    /// </summary>
    public class MainViewModelTSX : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// All of these start at 0 or null until the first packet.
        /// </summary>
        int par_startup_errors;
        int par_runtime_errors_low;
        int par_runtime_errors_high;
        float milesorkilometers;
        string kilometersormiles;
        float par_embedded_software_ver;
        float par_generic_parameter_240;
        float par_generic_parameter_245;
        float par_arm_volts;
        float par_arm_current;
        float par_field_volts;
        float par_field_current;
        float par_temperature;
        float par_prim_throt_volts;
        float par_aux_throt_volts;
        float par_motor_speed;
        float par_battery_volts;
        /// <summary>
        /// Every selection flag starts true, so a new view model has every reading selected.
        /// Setting a flag to true again raises no change.
        /// </summary>
        bool isparembeddedsoftwareverchecked = true;
        bool ispargenericparameter240checked = true;
        bool ispargenericparameter245checked = true;
        bool ispararmvoltschecked = true;
        bool ispararmcurrentchecked = true;
        bool isparfieldvoltschecked = true;
        bool isparfieldcurrentchecked = true;
        bool ispartemperaturechecked = true;
        bool isparprimthrotvoltschecked = true;
        bool isparauxthrotvoltschecked = true;
        bool isparmotorspeedchecked = true;
        bool isparbatteryvoltschecked = true;

        #endregion
        #region Public Properties

        /// <summary>
        /// Convert.ChangeType rounds a float to the nearest int, with ties going to the even
        /// neighbour. So 1 stays 1, 2.5 becomes 2 and 3.5 becomes 4. The example host sends 1 here.
        /// </summary>
        public int PAR_STARTUP_ERRORS
        {
            get { return par_startup_errors; }
            set { SetProperty(ref par_startup_errors, value); }
        }

        /// <summary>
        /// This is set from its own reading key on each poll. Nothing here combines it with
        /// PAR_RUNTIME_ERRORS_HIGH.
        /// </summary>
        public int PAR_RUNTIME_ERRORS_LOW
        {
            get { return par_runtime_errors_low; }
            set { SetProperty(ref par_runtime_errors_low, value); }
        }

        /// <summary>
        /// Negative readings round the same way as positive ones, so -1.5 becomes -2.
        /// </summary>
        public int PAR_RUNTIME_ERRORS_HIGH
        {
            get { return par_runtime_errors_high; }
            set { SetProperty(ref par_runtime_errors_high, value); }
        }

        /// <summary>
        /// The example host sends 0 here, and as a float it is stored unchanged.
        /// </summary>
        public float MILESORKILOMETERS
        {
            get { return milesorkilometers; }
            set { SetProperty(ref milesorkilometers, value); }
        }

        /// <summary>
        /// This is a string among numbers. A float reading under this key would arrive as its text
        /// from Convert.ChangeType, so 12 gives "12", and decimals use the current culture's
        /// separator.
        /// </summary>
        public string KILOMETERSORMILES
        {
            get { return kilometersormiles; }
            set { SetProperty(ref kilometersormiles, value); }
        }

        /// <summary>
        /// From here through PAR_BATTERY_VOLTS the readings are floats and are stored unchanged.
        /// The example host sends 31 for PAR_TEMPERATURE and 48 for PAR_BATTERY_VOLTS.
        /// </summary>
        public float PAR_EMBEDDED_SOFTWARE_VER
        {
            get { return par_embedded_software_ver; }
            set { SetProperty(ref par_embedded_software_ver, value); }
        }

        public float PAR_GENERIC_PARAMETER_240
        {
            get { return par_generic_parameter_240; }
            set { SetProperty(ref par_generic_parameter_240, value); }
        }

        public float PAR_GENERIC_PARAMETER_245
        {
            get { return par_generic_parameter_245; }
            set { SetProperty(ref par_generic_parameter_245, value); }
        }

        public float PAR_ARM_VOLTS
        {
            get { return par_arm_volts; }
            set { SetProperty(ref par_arm_volts, value); }
        }

        public float PAR_ARM_CURRENT
        {
            get { return par_arm_current; }
            set { SetProperty(ref par_arm_current, value); }
        }

        public float PAR_FIELD_VOLTS
        {
            get { return par_field_volts; }
            set { SetProperty(ref par_field_volts, value); }
        }

        public float PAR_FIELD_CURRENT
        {
            get { return par_field_current; }
            set { SetProperty(ref par_field_current, value); }
        }

        public float PAR_TEMPERATURE
        {
            get { return par_temperature; }
            set { SetProperty(ref par_temperature, value); }
        }

        public float PAR_PRIM_THROT_VOLTS
        {
            get { return par_prim_throt_volts; }
            set { SetProperty(ref par_prim_throt_volts, value); }
        }

        public float PAR_AUX_THROT_VOLTS
        {
            get { return par_aux_throt_volts; }
            set { SetProperty(ref par_aux_throt_volts, value); }
        }

        public float PAR_MOTOR_SPEED
        {
            get { return par_motor_speed; }
            set { SetProperty(ref par_motor_speed, value); }
        }

        public float PAR_BATTERY_VOLTS
        {
            get { return par_battery_volts; }
            set { SetProperty(ref par_battery_volts, value); }
        }

        /// <summary>
        /// The flags are bools. A float reading under one of these names would become false for 0
        /// and true for any other value.
        /// </summary>
        public bool ISPAREMBEDDEDSOFTWAREVERCHECKED
        {
            get { return isparembeddedsoftwareverchecked; }
            set { SetProperty(ref isparembeddedsoftwareverchecked, value); }
        }

        public bool ISPARGENERICPARAMETER240CHECKED
        {
            get { return ispargenericparameter240checked; }
            set { SetProperty(ref ispargenericparameter240checked, value); }
        }

        public bool ISPARGENERICPARAMETER245CHECKED
        {
            get { return ispargenericparameter245checked; }
            set { SetProperty(ref ispargenericparameter245checked, value); }
        }

        public bool ISPARARMVOLTSCHECKED
        {
            get { return ispararmvoltschecked; }
            set { SetProperty(ref ispararmvoltschecked, value); }
        }

        public bool ISPARARMCURRENTCHECKED
        {
            get { return ispararmcurrentchecked; }
            set { SetProperty(ref ispararmcurrentchecked, value); }
        }

        public bool ISPARFIELDVOLTSCHECKED
        {
            get { return isparfieldvoltschecked; }
            set { SetProperty(ref isparfieldvoltschecked, value); }
        }

        public bool ISPARFIELDCURRENTCHECKED
        {
            get { return isparfieldcurrentchecked; }
            set { SetProperty(ref isparfieldcurrentchecked, value); }
        }

        public bool ISPARTEMPERATURECHECKED
        {
            get { return ispartemperaturechecked; }
            set { SetProperty(ref ispartemperaturechecked, value); }
        }

        public bool ISPARPRIMTHROTVOLTSCHECKED
        {
            get { return isparprimthrotvoltschecked; }
            set { SetProperty(ref isparprimthrotvoltschecked, value); }
        }

        public bool ISPARAUXTHROTVOLTSCHECKED
        {
            get { return isparauxthrotvoltschecked; }
            set { SetProperty(ref isparauxthrotvoltschecked, value); }
        }

        public bool ISPARMOTORSPEEDCHECKED
        {
            get { return isparmotorspeedchecked; }
            set { SetProperty(ref isparmotorspeedchecked, value); }
        }

        /// <summary>
        /// Setting this flag to false raises PropertyChanged once. Setting false again raises
        /// nothing.
        /// </summary>
        public bool ISPARBATTERYVOLTSCHECKED
        {
            get { return isparbatteryvoltschecked; }
            set { SetProperty(ref isparbatteryvoltschecked, value); }
        }

        #endregion
    }
}
