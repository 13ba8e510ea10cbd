/*
 * Plain data holder pairing a name and site identifier with a list of model strings.
 */
using System;
using System.Collections.Generic;

namespace ManagementToolbox.Models
{
    public class BrandModel
    {
        public string Name { get; set; }
        public Guid SiteId { get; set; }

        public List<string> Models { get; set; }
    }
}
