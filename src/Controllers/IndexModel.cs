/*
 * Carries three lists of two-string rows that the home controller fills and its view reads.
 */
using System.Collections.Generic;

namespace tormelor.Controllers
{
    public class IndexModel
    {
        public List<string[]> SicakIcecekler { get; set; }
        public List<string[]> SogukIcecekler { get; set; }
        public List<string[]> DigerUrunler { get; set; }
    }
}
