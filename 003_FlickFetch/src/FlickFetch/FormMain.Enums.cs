using System;
using System.Net.Http;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FlickFetch
{
    public partial class FormMain : Form, IMessageFilter
    {
        /// <summary>
        /// Values are explicit and contiguous from 0, so a Service can be converted to and from an
        /// int index; None is last at 19, and inserting a member before it shifts every later
        /// value.
        /// </summary>
        private enum Service : int
        {
            Areena = 0,
            AreenaCoverPage = 1,
            AreenaRss = 2,
            AreenaHaku = 3,
            AreenaTV = 4,
            AreenaRadio = 5,
            AreenaPodcastCoverPage = 6,
            ElavaArkisto = 7,
            ElavaArkistoTV = 8,
            ElavaArkistoRadio = 9,
            ElavaArkistoCoverPage = 10,
            Ruutu = 11,
            RuutuCoverPage = 12,
            RuutuTV = 13,
            RuutuRss = 14,
            Supla = 15,
            SuplaCoverPage = 16,
            SuplaRadio = 17,
            SuplaRss = 18,
            None = 19,
        }

        /// <summary>
        /// Only the service variants that produce downloadable media appear here, numbered 0 to 5
        /// independently of Service.
        /// </summary>
        private enum DL : int
        {
            AreenaTV = 0,
            AreenaRadio = 1,
            ElavaArkistoTV = 2,
            ElavaArkistoRadio = 3,
            RuutuTV = 4,
            SuplaRadio = 5,
        }

        private enum LiveService : int
        {
            Yle1 = 0,
            Yle2 = 1,
            Teema = 2,
            Fem = 3,
            TeemaFem = 4,
        }

        private enum RadioLiveService : int
        {
            YleRadio1 = 0,
            RadioSuomi = 1,
            YleX = 2,
            YlePuhe = 3,
            X3M = 4,
            YleKlassinen = 5,
            RadioVega = 6
        }

        /// <summary>
        /// None is 0, the default for an unset field.
        /// </summary>
        private enum SubEncoding : int
        {
            None = 0,
            UTF8_NOBOM = 1,
            UTF8_BOM = 2,
            Windows_1252 = 3
        }

        /// <summary>
        /// Flags so states can be combined with bitwise OR; ES_CONTINUOUS is the high bit, which is
        /// why the underlying type is uint rather than int.
        /// </summary>
        [FlagsAttribute()]
        private enum EXECUTION_STATE : uint
        {
            ES_AWAYMODE_REQUIRED = 0x00000040,  // Enables away mode. This value must be specified with ES_CONTINUOUS.
            ES_CONTINUOUS = 0x80000000,     // Informs the system that the state being set should remain in effect until the next call that uses ES_CONTINUOUS and one of the other state flags is cleared.
            ES_DISPLAY_REQUIRED = 0x00000002,       // Forces the display to be on by resetting the display idle timer.
            ES_SYSTEM_REQUIRED = 0x00000001     // Forces the system to be in the working state by resetting the system idle timer.
        }
    }
}
