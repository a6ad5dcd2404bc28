/*
 * The TAC controller's latest readings are kept here as notifying properties. On each poll the
 * link finds, by reflection, the property whose name equals a reading's key and stores the float
 * there through Convert.ChangeType. SetProperty raises PropertyChanged only when the value really
 * changes, so a reading that arrives unchanged every poll causes no binding update.
 */
namespace LandeRel
{
    /// <summary>
    /// The TAC controller's readings, which the TAC pages bind to and the link fills by property name.
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// These fields stay 0 and false until the first packet arrives. They are written only
        /// through their properties, so bindings hear of each change.
        /// </summary>
        float state;
        float keyin;
        float chargerinterlockin;
        float towin;
        float vbatvdc;
        float vthrottlev;
        float throttlemin;
        float throttlemax;
        float disablebrakeswitch;
        float brakesw;
        float disableanalogbrake;
        float vbrakev;
        float brakemin;
        float brakemax;
        float footsw;
        float tirediameter;
        float rearaxleratio;
        float speedometermaxspeed;
        bool isvehiclelocked;

        #endregion
        #region Public Properties

        /// <summary>
        /// Property names must match the controller's reading keys exactly, case included, because
        /// the link finds them with a case-sensitive GetProperty. For example, the reading "STATE"
        /// = 8 sets STATE to 8. Renaming a property detaches it from its reading.
        /// </summary>
        public float STATE
        {
            get { return state; }
            set { SetProperty(ref state, value); }
        }

        public float KEYIN
        {
            get { return keyin; }
            set { SetProperty(ref keyin, value); }
        }

        public float CHARGERINTERLOCKIN
        {
            get { return chargerinterlockin; }
            set { SetProperty(ref chargerinterlockin, value); }
        }

        public float TOWIN
        {
            get { return towin; }
            set { SetProperty(ref towin, value); }
        }

        public float VBATVDC
        {
            get { return vbatvdc; }
            set { SetProperty(ref vbatvdc, value); }
        }

        public float VTHROTTLEV
        {
            get { return vthrottlev; }
            set { SetProperty(ref vthrottlev, value); }
        }

        public float THROTTLEMIN
        {
            get { return throttlemin; }
            set { SetProperty(ref throttlemin, value); }
        }

        public float THROTTLEMAX
        {
            get { return throttlemax; }
            set { SetProperty(ref throttlemax, value); }
        }

        public float DISABLEBRAKESWITCH
        {
            get { return disablebrakeswitch; }
            set { SetProperty(ref disablebrakeswitch, value); }
        }

        public float BRAKESW
        {
            get { return brakesw; }
            set { SetProperty(ref brakesw, value); }
        }

        public float DISABLEANALOGBRAKE
        {
            get { return disableanalogbrake; }
            set { SetProperty(ref disableanalogbrake, value); }
        }

        public float VBRAKEV
        {
            get { return vbrakev; }
            set { SetProperty(ref vbrakev, value); }
        }

        public float BRAKEMIN
        {
            get { return brakemin; }
            set { SetProperty(ref brakemin, value); }
        }

        public float BRAKEMAX
        {
            get { return brakemax; }
            set { SetProperty(ref brakemax, value); }
        }

        public float FOOTSW
        {
            get { return footsw; }
            set { SetProperty(ref footsw, value); }
        }

        /// <summary>
        /// The example host sends 18 here and 12.5 for REARAXLERATIO. Both pass into their float
        /// fields unchanged.
        /// </summary>
        public float TIREDIAMETER
        {
            get { return tirediameter; }
            set { SetProperty(ref tirediameter, value); }
        }

        public float REARAXLERATIO
        {
            get { return rearaxleratio; }
            set { SetProperty(ref rearaxleratio, value); }
        }

        public float SPEEDOMETERMAXSPEED
        {
            get { return speedometermaxspeed; }
            set { SetProperty(ref speedometermaxspeed, value); }
        }

        /// <summary>
        /// This is the only bool here. Convert.ChangeType turns a float reading under this name
        /// into false for 0 and true for any other value, such as 1 or 0.5.
        /// </summary>
        public bool ISVEHICLELOCKED
        {
            get { return isvehiclelocked; }
            set { SetProperty(ref isvehiclelocked, value); }
        }

        #endregion
    }
}
