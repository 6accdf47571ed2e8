// Stand-in for the form-version web service (WCFServiceFS), which can't be had here: only the data
// contract that NyomtatvanyVerzioWrapper.ListaFeltoltes reads. It is compiled into the program.
using System.Runtime.Serialization;

namespace WCFServiceFS
{
    [DataContract]
    public class NyomtatvanyVerziok
    {
        [DataMember]
        public int Ev { get; set; }

        [DataMember]
        public string Nev { get; set; }

        [DataMember]
        public string Verzio { get; set; }
    }
}
