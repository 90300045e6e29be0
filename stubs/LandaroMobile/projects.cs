// Plain stand-in for the ArkaMobile sync library (namespace LandaroMobile), which the main form's background loop
// calls when the company's mobile app provider is "arkamobile". The library and the ArkaMobile service are not
// part of this program and can't be had here: each call only reports through the progress handler that the
// service is not reached, and moves no data.
using System;
using System.Threading.Tasks;

namespace LandaroMobile
{
    public static class projects
    {
        private static Task NotReached(IProgress<string> progress, string what)
        {
            progress?.Report("ArkaMobile: " + what + " - tjenesten er ikke tilgængelig");
            return Task.CompletedTask;
        }

        public static Task get_arkamobil_projects_from_api(IProgress<string> progress) => NotReached(progress, "hent projekter");
        public static Task send_arkamobil_projects_to_api(IProgress<string> progress) => NotReached(progress, "send projekter");
        public static Task send_arkamobil_projects_time_registration_to_api(IProgress<string> progress) => NotReached(progress, "send timeregistreringer");
        public static Task send_arkamobil_projects_timeline_registration_to_api(IProgress<string> progress) => NotReached(progress, "send tidslinjer");
        public static Task send_arkamobil_projects_supplies_to_api(IProgress<string> progress) => NotReached(progress, "send materialer");
    }
}
