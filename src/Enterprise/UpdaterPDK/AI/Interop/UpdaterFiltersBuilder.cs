/*
 * Produces update filter strings through one native call, choosing its inputs per caller: the
 * config's values for regular updates, fixed values for the self-updater, and explicit arguments
 * for the Ksc variant.
 */
using System;
using System.Runtime.InteropServices;
using Enterprise.AI.Interfaces;
using Enterprise.Common.Interop.Interfaces;
using Enterprise.Eka.Interfaces;
using Enterprise.UpdaterPDK.Interfaces;


namespace Enterprise.UpdaterPDK.AI.Interop
{
    public class UpdaterFiltersBuilder
    {
        public static string BuildFilters(UpdaterConfig config, string[] components, bool isRetranslation)
        {
            return NativeMethods.BuildFilterString(config.ApplicationName, components, config.UserInstructionSet, config.InstallationId, isRetranslation);
        }
        
        /// <summary>
        /// Uses the fixed instruction set "i386" in place of config.UserInstructionSet and never
        /// requests retranslation.
        /// </summary>
        public static string BuildFiltersForSelfUpdater(UpdaterConfig config)
        {
            // NOTE: SelfUpdater always updates ALL its components, so we pass empty list for components and ignore override settings
            return NativeMethods.BuildFilterString(config.ApplicationName, new string[0], "i386", config.InstallationId, false);
        }

        /// <summary>
        /// Without a config, passes an empty instruction set and Guid.Empty as installation id, and
        /// always sets retranslation to true.
        /// </summary>
        public static string BuildFiltersForKsc(string applicationName, string[] components)
        {
            return NativeMethods.BuildFilterString(applicationName, components, string.Empty, Guid.Empty, true);
        } 
    }
}
