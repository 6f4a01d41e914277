namespace VistaPlan
{
    public class email
    {
        internal string From;
        internal string AddressEmail;
        internal string USER;
        internal string PWD;
        internal string ServerReceive;
        internal string ServerSend;
        internal string Port;
        internal bool SSL;
        internal string SecretariatSocial;

        public email()
        {
            this.From = "";
            this.AddressEmail = "";
            this.USER = "";
            this.PWD = "";
            this.ServerReceive = "";
            this.ServerSend = "";
            // Port is kept as a string. SecretariatSocial is not set here, so it starts as null.
            this.Port = "25";
            this.SSL = true;
        }
    }
}
