using System.Collections.Generic;

namespace Reader5.SendStructure
{
    /// <summary>
    /// A client with its tree of objects, sent to the meter as one client slot.
    /// </summary>
    public class Klient
    {
        public string Number { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Adress { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public List<StructureElement> elementy = new List<StructureElement>();

        public Klient(string number, string name, string description, string adress, string city, string zipCode)
        {
            Number = number;
            Name = name;
            Description = description;
            Adress = adress;
            City = city;
            ZipCode = zipCode;
        }
    }
}
