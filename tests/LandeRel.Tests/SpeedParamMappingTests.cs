/*
 * Checks SpeedParamMapping directly, without starting the app. TAC maps the forward, reverse and
 * cruise speed properties. TSX maps forward and reverse, with the description equal to the
 * parameter name. TSX cruise, an unknown controller type and an unknown property all give
 * "Unknown" for the name, description and unit. In every mapped case the unit follows the MPH or
 * KPH suffix of the property name.
 */
using Xunit;

namespace LandeRel.Tests
{
    public class SpeedParamMappingTests
    {
        [Theory]
        [InlineData("TAC", "PAR_MAX_MOTOR_FWD_SPEED_LIMIT_MPH", "FWDLMTRPM", "Fwd Lmt RPM", "MPH")]
        [InlineData("TAC", "PAR_MAX_MOTOR_REV_SPEED_LIMIT_KPH", "RVSLMTRPM", "Rvs Lmt RPM", "KPH")]
        [InlineData("TAC", "PAR_CRUISE_MAX_SPEED_LIMIT_MPH", "CRUISESPEEDLIMIT_RPM", "Cruise Speed Lmt RPM", "MPH")]
        [InlineData("TSX", "PAR_MAX_MOTOR_FWD_SPEED_LIMIT_KPH", "PARMAXMOTORFWDSPEEDLIMIT", "PARMAXMOTORFWDSPEEDLIMIT", "KPH")]
        [InlineData("TSX", "PAR_MAX_MOTOR_REV_SPEED_LIMIT_MPH", "PARMAXMOTORREVSPEEDLIMIT", "PARMAXMOTORREVSPEEDLIMIT", "MPH")]
        [InlineData("TSX", "PAR_CRUISE_MAX_SPEED_LIMIT_KPH", "Unknown", "Unknown", "Unknown")]
        [InlineData("ABC", "PAR_MAX_MOTOR_FWD_SPEED_LIMIT_MPH", "Unknown", "Unknown", "Unknown")]
        [InlineData("TAC", "PAR_TOP_SPEED", "Unknown", "Unknown", "Unknown")]
        public void MapsPropertyAndControllerToParameter(string controllerType, string propertyName, string paramName, string description, string unit)
        {
            // The constructor alone fills all three properties.
            SpeedParamMapping mapping = new SpeedParamMapping(controllerType, propertyName);

            Assert.Equal(paramName, mapping.ParamName);
            Assert.Equal(description, mapping.ParamDescription);
            Assert.Equal(unit, mapping.UnitOfSpeed);
        }
    }
}
