/*
 * Picks the speed-modification disclaimer text by vehicle make. One exact make string gets a long
 * notice that limits use above 25 mph to off-road use and ends the warranty. Every other value,
 * null included, gets the generic golf car and LSV notice that asks the user to accept all risk.
 */
namespace LandeRel
{
    public class SupplierChainDisclaimer
    {
        /// <summary>
        /// Gives the full-text disclaimer, depending on companyName (make)
        /// </summary>
        /// <param name="companyName">string</param>
        /// <returns>string</returns>
        public static string GetDisclaimer(string companyName)
        {
            // String == compares ordinally and case-sensitively, so a different casing of the make
            // gets the generic text. Null is handled without throwing.
            if (companyName == "Kodiak") {
                return "Modifying the speed of ANY SUMMITRIDGE EV (PELVIRIO) product above 25 mph is intended for off-road use only and may never be installed on vehicles that will be driven on a public road or highway. All modifications to the speed of this vehicle are done so at the customer's own risk. SummitRidge EV (PELVIRIO) terminates all warranty, either implied or otherwise, for mechanical, electrical, or other failures when modification to this vehicle's top speed has been increased above the 25 mph limit. Vehicle performance and speed increases by the user above 25 mph are illegal in many states and provinces and are intended for racing and/or off-road vehicles only and may never be used on public roads. By enabling speeds above 25 mph, the customer takes full responsibility for any use and/or misuse of the product and agrees that SummitRidge EV (PELVIRIO) holds no responsibility for any consequences, legal or otherwise, of such use and/or misuse.";
            }

                // Disclaimer for all other makes
                return "This product is for Golf cars and Low Speed Vehicle (LSV) applications.\nAny modifications (App/Mechanical) can result in speeds in excess of Manufacturers recommended limits for safe vehicle operation,  State/Province/Territory/local Laws.\nPlease use caution when trying to obtain speeds in excess of 25MPH((40.23 KPH)). \nBy pressing accept you are accepting all risk and liabilities \n";
        }

        
    }
}
