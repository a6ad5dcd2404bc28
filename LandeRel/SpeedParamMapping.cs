/*
 * Turns a speed-limit property name and a controller type into that controller's parameter name, a
 * display description and the speed unit. Two static tables are chained: the property name first
 * gives a direction key (FWD, REV or FWD1), then the controller type and that key give a
 * (parameter, description) pair. If either lookup misses, all three properties become "Unknown".
 * The values are set only in the constructor.
 */
using System;
using System.Collections.Generic;

namespace LandeRel
{
    public class SpeedParamMapping
    {
        public string ParamName { get; private set; }
        public string ParamDescription { get; private set; }
        public string UnitOfSpeed { get; private set; }

        /// <summary>
        /// MPH and KPH variants share one key, so the unit never changes which controller parameter
        /// is picked; the unit is read back from the name's suffix.
        /// </summary>
        private static readonly Dictionary<string, string> SpeedLimitMapping = new Dictionary<string, string>
    {
        { "PAR_MAX_MOTOR_FWD_SPEED_LIMIT_MPH", "FWD" },
        { "PAR_MAX_MOTOR_FWD_SPEED_LIMIT_KPH", "FWD" },
        { "PAR_MAX_MOTOR_REV_SPEED_LIMIT_MPH", "REV" },
        { "PAR_MAX_MOTOR_REV_SPEED_LIMIT_KPH", "REV" },
        { "PAR_CRUISE_MAX_SPEED_LIMIT_MPH", "FWD1" },
        { "PAR_CRUISE_MAX_SPEED_LIMIT_KPH", "FWD1" }
    };

        /// <summary>
        /// TSX has no FWD1 entry, so a cruise property with controller type "TSX" falls through to
        /// "Unknown".
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, (string paramName, string desc)>> ParamLookup = new Dictionary<string, Dictionary<string, (string, string)>>
    {
        {
            "TAC", new Dictionary<string, (string, string)>
            {
                { "REV", ("RVSLMTRPM", "Rvs Lmt RPM") },
                { "FWD", ("FWDLMTRPM", "Fwd Lmt RPM") },
                { "FWD1", ("CRUISESPEEDLIMIT_RPM", "Cruise Speed Lmt RPM") }
            }
        },
        {
            "TSX", new Dictionary<string, (string, string)>
            {
                { "FWD", ("PARMAXMOTORFWDSPEEDLIMIT", "PARMAXMOTORFWDSPEEDLIMIT") },
                { "REV", ("PARMAXMOTORREVSPEEDLIMIT", "PARMAXMOTORREVSPEEDLIMIT") }
            }
        }
    };


        public SpeedParamMapping(string controllerType, string propertyName)
        {
            // Keys match exactly and case-sensitively. A null propertyName or controllerType makes
            // TryGetValue throw ArgumentNullException. Example: ("TAC",
            // "PAR_CRUISE_MAX_SPEED_LIMIT_KPH") gives FWD1, then ("CRUISESPEEDLIMIT_RPM", "Cruise
            // Speed Lmt RPM"), with unit KPH.
            if (SpeedLimitMapping.TryGetValue(propertyName, out var key) &&
                ParamLookup.TryGetValue(controllerType, out var paramMap) &&
                paramMap.TryGetValue(key, out var paramInfo))
            {
                ParamName = paramInfo.paramName;
                ParamDescription = paramInfo.desc;
                // Any mapped name not ending in KPH counts as MPH. That holds for the table, whose
                // other names all end in MPH.
                UnitOfSpeed = propertyName.EndsWith("KPH") ? "KPH" : "MPH";
            }
            else
            {
                ParamName = "Unknown";
                ParamDescription = "Unknown";
                UnitOfSpeed = "Unknown";
            }
        }
    }
}
