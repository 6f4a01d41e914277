/*
 * Gates the application behind a licence tied to the serial number of volume C:, which the form
 * reads on load and shows as the client code. On load, FnValidateLic reads data\control\lic.reg
 * through FnLoadLic. If the stored hash of the serial matches this machine and the stored key
 * matches one of three keys derived from the serial, it sets the parent's registered or demo flags
 * and closes the form. Otherwise the user can type a key, which FnCheckLicenseBTOK checks and
 * FnSaveLic saves, or ask for a demo, which checks connectivity and a per-machine online record
 * and then saves lic.reg and uploads it over FTP. Every key derivation hashes through
 * frmParent.EncrypterMD5 and reads the shared HD field, so HD must be filled before any check
 * runs.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Management;

namespace VistaPlan
{
    /// <summary>
    /// Description résumée de FrmLicence.
    /// </summary>
    public class FrmLicence : System.Windows.Forms.Form
    {
        /// <summary>
        /// Volume serial number of drive C:, filled in FrmLicence_Load. It stays null if the WMI
        /// query throws, and every key derivation below reads this field directly.
        /// </summary>
        private string HD;
        protected string ValUser;   //Contient le nom de l'utilisateur de la license
        protected string ValHD;      //Contient le code client de la license
        protected string ValYYYYMMDD; //Contient la date d'enregistrement de la license
        protected string ValLic;      //Contient la license
        /// <summary>
        /// Body of the last HTTP response read by FnCheckOnlineFile or FnCheckInternet; each call
        /// overwrites it.
        /// </summary>
        private string WebLicence;
        /// <summary>
        /// Main window whose registered and demo flags this form sets; it also supplies
        /// EncrypterMD5 and the reference date ACTUALDATEREFERENCE used in every computation.
        /// </summary>
        private MainWindow frmParent;
        /// <summary>
        /// Settings holder built in FnSendEmail; its server, port, SSL and credential values feed
        /// the SmtpClient there.
        /// </summary>
        private email MyEmail;
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.LinkLabel LBLFaq;
        private System.Windows.Forms.LinkLabel LinkMail;
        private System.Windows.Forms.LinkLabel LinkSite;
        private System.Windows.Forms.TextBox TXTBCodeClient;
        private System.Windows.Forms.Button BTOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TXTBOwner;
        private System.Windows.Forms.TextBox TXTBLicence;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BTCancel;
        private System.Windows.Forms.Label LBLDemo;
        private System.Windows.Forms.Button BTDemo;	
        private System.Windows.Forms.Button BTBuy;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TBEmail;
        
        /// <summary>
        /// Keeps the parent window because every licence computation and every outcome goes through
        /// it; nothing is read from the machine until the Load event.
        /// </summary>
        public FrmLicence(MainWindow frmParent)
        {
          //
          // Requis pour la prise en charge du Concepteur Windows Forms
          //
          InitializeComponent();
          this.frmParent=frmParent;
        }

        private void BTCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without touching frmParent.registered or demo, so the parent keeps whatever
            // flags it already had.
            Close();
        }

        private void BTOK_Click(object sender, System.EventArgs e)
        {
            
            FnCheckLicenseBTOK();
        }

        /// <summary>
        /// Demo path. The email check only requires the text to contain "@" and "." somewhere.
        /// Connectivity is then probed, and the demo is refused when the per-machine record on the
        /// server can be fetched.
        /// </summary>
        private void BTDemo_Click(object sender, System.EventArgs e)
        {
            if (TBEmail.Text.Contains("@") && TBEmail.Text.Contains("."))
            {
                if (FnCheckInternet())
                {
                    if (!FnCheckOnlineFile())
                    {
                        // Order matters: FnCheckLicenseBTOK saves lic.reg from the text boxes, and
                        // FnUploadLic then reads that same file. The save only happens when both
                        // the email and key texts are at least five characters long, and the
                        // eight-character demo key always meets that limit.
                        TXTBLicence.Text = FnCalculLicenceDemo(HD, frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd"));
                        FnCheckLicenseBTOK();
                        // If the upload fails, FnUploadLic deletes lic.reg and closes the main
                        // window.
                        FnUploadLic();
                    }
                    else
                    {
                        MessageBox.Show("Le programme a déjà été installé comme version de démonstration sur cette machine.\r\n Veuillez nous contacter : info@planning-vendor.example ", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else
                {
                    MessageBox.Show("Veuillez vérifier votre connexion internet", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else
            {
                MessageBox.Show("Veuillez entrez une adresse email pour bénéficier de cette version démo gratuite");
                TBEmail.Focus();
            }
        }
        /// <summary>
        /// Checks a self-verifying key. The characters at positions 0, 2, 4 and 6 form v1 and those
        /// at 1, 3, 5 and 7 form v2, and the key passes when v2 equals characters 12 to 15 of
        /// EncrypterMD5(v1). For "ABCDEFGH", v1 is "ACEG" and v2 is "BDFH". Characters after the
        /// eighth are ignored, and keys shorter than eight characters fail at once. Neither HD nor
        /// the date takes part.
        /// </summary>
        protected bool FnCalculLicenceAlgo(string key)
        {
            bool ret = false;
            if (key.Length < 8) { return ret; }
            string v1 = key.Substring(0, 1) + (key.Substring(2, 1)) + key.Substring(4, 1) + key.Substring(6, 1);
            string v2 = key.Substring(1, 1) + (key.Substring(3, 1)) + key.Substring(5, 1) + key.Substring(7, 1);
            // Substring throws if EncrypterMD5 returns fewer than 16 characters.
            string v3 = frmParent.EncrypterMD5(v1).Substring(12,4);
            if (v2 == v3)
            {
                ret = true;
            }
            return ret;
        }
      
        /// <summary>
        /// Sends a notice containing the owner name and email typed in the form through SMTP over
        /// SSL on port 465. Any failure, including a non-numeric port, is caught and shown in a
        /// message box.
        /// </summary>
        protected void FnSendEmail()
        {
            MyEmail = new email();
            MyEmail.From = "demo@planning-vendor.example";
            MyEmail.AddressEmail = "demo@planning-vendor.example";
            MyEmail.USER = "demo@planning-vendor.example";
            MyEmail.PWD = "<SMTP_PASSWORD>";
            MyEmail.ServerReceive = "pop3.planning-vendor.example";
            MyEmail.ServerSend = "smtp.planning-vendor.example";
            MyEmail.SSL = true;
            MyEmail.Port = "465";
            MessageBox.Show("test1");
            try
            {
               System.Net.Mail.MailMessage Message = new System.Net.Mail.MailMessage();
               Message.From = new System.Net.Mail.MailAddress("demo@planning-vendor.example","demo@planning-vendor.example");
               Message.To.Add(new System.Net.Mail.MailAddress("demo@planning-vendor.example", "demo@planning-vendor.example"));
               Message.Subject = Application.ProductName + ": Démo";
               Message.Body = Application.ProductName + ": Démo : " + TXTBOwner.Text + " : " + TBEmail.Text;
               System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient(MyEmail.ServerSend, int.Parse(MyEmail.Port));
               smtp.EnableSsl = MyEmail.SSL;
               smtp.Credentials = new System.Net.NetworkCredential(MyEmail.USER,MyEmail.PWD);
               smtp.Send(Message);
            }
            catch (Exception e)
            {
                MessageBox.Show("Erreur:\r\n" + e);
            }
        }

        /// <summary>
        /// Accepts a full key when it passes FnCalculLicenceAlgo or equals this machine's
        /// date-based or date-free key. Failing that, it tries the demo key, and otherwise reports
        /// an incorrect licence. If either text is shorter than five characters, the method does
        /// nothing and shows no message.
        /// </summary>
        protected void FnCheckLicenseBTOK()
        {
            if (TBEmail.Text.Length >= 5 && TXTBLicence.Text.Length>=5)
            {
                if ((TXTBLicence.Text == "") ||
                    (FnCalculLicenceAlgo(TXTBLicence.Text)) ||
                    (TXTBLicence.Text == FnCalculLicence(HD, frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd"))) ||
                    (TXTBLicence.Text == FnCalculLicenceND(HD, frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd"))))
                {
                    // A key accepted by FnCalculLicenceAlgo is replaced by the date-based key
                    // before saving, because on the next start FnValidateLic only recognises keys
                    // from FnCalculLicence, FnCalculLicenceND and FnCalculLicenceDemo.
                    if (FnCalculLicenceAlgo(TXTBLicence.Text)) { TXTBLicence.Text = FnCalculLicence(HD, frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd")); }
                    FnSaveLic();
                    frmParent.registered = true;
                    MessageBox.Show("Programme enregistré", "Merci", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                }
                else
                {
                    // The demo key is tried only after every full-key form fails. Saving it
                    // records today's reference date, from which FnValidateLic counts the trial
                    // period.
                    if (TXTBLicence.Text == FnCalculLicenceDemo(HD, frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd")))
                    {
                        FnSaveLic();
                        frmParent.registered = false;
                        frmParent.demo = true;
                        MessageBox.Show("Programme démo enregistré pour 30 jours.", "Merci", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("License incorrecte", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
        }

        /// <summary>
        /// Date-based full key. The integer is the year squared times the month times the day; it
        /// is appended to HD, the result is hashed, and characters 2 to 9 are kept. For 20110315:
        /// 2011 × 2011 = 4044121 and 3 × 15 = 45, giving 181985445, so the hash input is HD +
        /// "181985445".
        /// </summary>
        protected string FnCalculLicence(string h,string YYYYMMDD)
        {
            string ret = string.Empty;
            int i = (int.Parse(YYYYMMDD.Substring(0, 4)) * int.Parse(YYYYMMDD.Substring(0, 4))) * (int.Parse(YYYYMMDD.Substring(4, 2)) * int.Parse(YYYYMMDD.Substring(6, 2)));
            ret = frmParent.EncrypterMD5(HD+i.ToString()).Substring(2, 8);
            return ret;
        }
       
        /// <summary>
        /// Date-free full key: characters 2 to 9 of EncrypterMD5(HD + "VP"). It is the same for any
        /// date, so it stays valid whatever date lic.reg stores.
        /// </summary>
        protected string FnCalculLicenceND(string h,string YYYYMMDD)
        {
            string ret = string.Empty;
            ret = frmParent.EncrypterMD5(HD+"VP").Substring(2, 8);
            return ret;
        }

        /// <summary>
        /// Demo key: built from the same year-squared-times-month-times-day integer as
        /// FnCalculLicence, but it keeps characters 10 to 17 of the hash, a different slice of the
        /// same hash input.
        /// </summary>
        protected string FnCalculLicenceDemo(string h,string YYYYMMDD)
        {
            string ret = string.Empty;
            int i = (int.Parse(YYYYMMDD.Substring(0, 4)) * int.Parse(YYYYMMDD.Substring(0, 4))) * (int.Parse(YYYYMMDD.Substring(4, 2)) * int.Parse(YYYYMMDD.Substring(6, 2)));
            ret = frmParent.EncrypterMD5(HD+i.ToString()).Substring(10, 8);
            return ret;
        }
        
        /// <summary>
        /// Returns true only when the resource named after HD downloads without an exception, and
        /// BTDemo_Click treats true as an earlier demo on this machine. Any error, including a
        /// missing resource or no network, gives false. That is why BTDemo_Click probes
        /// connectivity before this check.
        /// </summary>
        private bool FnCheckOnlineFile()
        { 
            try
            {
                string url = "http://client.planning-vendor.example/VP-REG/" + HD;
                Uri uri = new Uri(url);
                WebRequest request = WebRequest.Create(uri);
                System.Net.WebResponse response = request.GetResponse();
                Stream receiveStream = response.GetResponseStream();
                StreamReader readStream = new StreamReader(receiveStream);
                WebLicence = readStream.ReadToEnd();
                readStream.Close();
            }
            catch (Exception ) { return false; }
            return true;
        }

        /// <summary>
        /// Connectivity probe: returns true when a fixed page on the registration server downloads
        /// and false on any exception. The page content is only stored in WebLicence.
        /// </summary>
        private bool FnCheckInternet()
        {
            try
            {
                string url = "http://client.planning-vendor.example/VP-REG/valid";
                Uri uri = new Uri(url);
                WebRequest request = WebRequest.Create(uri);
                System.Net.WebResponse response = request.GetResponse();
                Stream receiveStream = response.GetResponseStream();
                StreamReader readStream = new StreamReader(receiveStream);
                WebLicence = readStream.ReadToEnd();
                readStream.Close();
            }
            catch (Exception) { return false; }
            return true;
        }      
        
        /// <summary>
        /// Runs before the form is shown. It fills the owner from the Windows user name, reads the
        /// serial, then calls FnValidateLic, which closes the form at once when the stored licence
        /// is valid.
        /// </summary>
        private void FrmLicence_Load(object sender, System.EventArgs e)
        {
          TXTBOwner.Text = SystemInformation.UserName.ToString();

          // Et recupere le code client....
          ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"c:\"");
          // A failing WMI query is swallowed. HD then stays null and the client code box shows
          // nothing.
          try
          {
            disk.Get();
            HD = disk["VolumeSerialNumber"].ToString();
          }
          catch (Exception) {  }
          TXTBCodeClient.Text = HD;
          FnValidateLic();
        }
        /// <summary>
        /// Uploads the just-saved lic.reg, encoded as UTF-8, to an FTP file named after HD. On any
        /// failure it deletes lic.reg and closes the main window, so a demo that was not recorded
        /// remotely is not kept locally either.
        /// </summary>
        private void FnUploadLic()
        {
            try
            {
                FtpWebRequest reqFTP;
                StreamReader sourceStream = new StreamReader("data\\control\\lic.reg");
                byte[] fileContents = Encoding.UTF8.GetBytes(sourceStream.ReadToEnd());
                sourceStream.Close();

                reqFTP = (FtpWebRequest)FtpWebRequest.Create("ftp://ftp.planning-vendor.example/" + HD);
                reqFTP.Method = WebRequestMethods.Ftp.UploadFile;
                reqFTP.Credentials = new NetworkCredential("<FTP_USER>", "<FTP_PASSWORD>");
                reqFTP.ContentLength = fileContents.Length;

                Stream requestStream = reqFTP.GetRequestStream();
                requestStream.Write(fileContents, 0, fileContents.Length);
                requestStream.Close();

                FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();
                response.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur pendant l'enregistrement, veuillez vérifier votre connexion internet\r\n" + ex.ToString());
                FileInfo fi = new FileInfo("data\\control\\lic.reg");
                fi.Delete();
                frmParent.Close();
            }
        }
        /// <summary>
        /// Overwrites lic.reg with five length-prefixed strings in this order: owner,
        /// EncrypterMD5(HD), today's reference date as yyyyMMdd, the key text and the email.
        /// FnLoadLic reads the first four back in the same order, so this order must not change.
        /// </summary>
        protected void FnSaveLic()
        {
            // Delete the file if it exists.
            FileStream fs = new FileStream("data\\control\\lic.reg", FileMode.Create);
            // Create the writer for data.
            BinaryWriter w = new BinaryWriter(fs);
            try
            {
                w.Write(TXTBOwner.Text);
                w.Write(frmParent.EncrypterMD5(HD));
                w.Write(frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd"));
                w.Write(TXTBLicence.Text);
                w.Write(TBEmail.Text);
            }
            catch(Exception ex)
            {
                // A write error is shown and appended to data\errors.log with the reference date.
                // If logging also fails, that failure is only shown.
                MessageBox.Show("Erreur lors de l'écriture des données de license\r\n" + ex.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                try
                {
                    StreamWriter log;
                    log = File.AppendText("data\\errors.log");
                    log.WriteLine("*******************************************************************************************************************************");
                    log.WriteLine(frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd"));
                    log.WriteLine(ex.ToString());
                    log.Close();
                }
                catch (Exception fich)
                {
                    MessageBox.Show("Erreur pendant l'ecriture du log d'erreur\r\n" + fich.Message, "Erreur", MessageBoxButtons.OK); 
                }
            }
            finally
            {
                // Closing the BinaryWriter also closes the FileStream beneath it.
                w.Close();
            }

        }

        /// <summary>
        /// Returns 0 after reading the owner, hashed serial, date and key into the Val fields, or 1
        /// when a read throws, for example on a file holding fewer than four strings. The email
        /// written last is not read. Opening the file sits outside the try, so a missing file
        /// throws to the caller, which is why FnValidateLic checks that the file exists first.
        /// </summary>
        protected int FnLoadLic()
        {
            int ret = 0;    //Si erreur de lecture = 1
            FileStream fs = new FileStream("data\\control\\lic.reg", FileMode.Open);
            BinaryReader r = new BinaryReader(fs);
            try
            {
                ValUser = r.ReadString();
                ValHD = r.ReadString();
                ValYYYYMMDD = r.ReadString();
                ValLic = r.ReadString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erreur lors de la lecture des données de license", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                ret = 1;
                try
                {
                    StreamWriter log;
                    log = File.AppendText(".\\data\\errors.log");
                    log.WriteLine("*******************************************************************************************************************************");
                    log.WriteLine(frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd"));
                    log.WriteLine(ex.ToString());
                    log.Close();
                }
                catch (Exception fich)
                {
                    MessageBox.Show("Erreur pendant l'ecriture du log d'erreur\r\n" + fich.Message, "Erreur", MessageBoxButtons.OK); 
                }
            }
            finally
            {
                r.Close();
            }
            return ret;
        }

        /// <summary>
        /// Rejects a file written on another machine by comparing its stored hash with
        /// EncrypterMD5(HD). Keys are recomputed from the stored date rather than today's, so a
        /// date-based key stays valid on later days.
        /// </summary>
        protected void FnValidateLic()
        {
            FileInfo fi = new FileInfo("data\\control\\lic.reg");
            if (fi.Exists == true)
            {
                int i = FnLoadLic();
                if (i == 0)
                {
                    if (frmParent.EncrypterMD5(HD) == ValHD)
                    {
                        if ((ValLic == FnCalculLicence(HD, ValYYYYMMDD)) || (ValLic == FnCalculLicenceND(HD, ValYYYYMMDD)))
                        {
                            // Full licence: clears demo, sets registered and closes the form.
                            frmParent.demo = false;
                            frmParent.registered = true;
                            Close();
                        }
                        else
                        {
                            if (ValLic == FnCalculLicenceDemo(HD, ValYYYYMMDD))
                            {
                                // The trial lasts 21 days after the stored date, inclusive. A
                                // stored date of 20110301 gives a limit of 20110322, so the demo
                                // is still valid on that day (CompareTo returns 0) and expired
                                // from 20110323 on. When it has expired, both flags are cleared
                                // and the form stays open for a new key.
                                string inidate = frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd");
                                // Rebuilding dt1 from its yyyyMMdd string drops the time of day,
                                // so both dates sit at midnight and the comparison counts whole
                                // days. The stored date must be eight digits, or int.Parse or
                                // Substring throws.
                                DateTime dt1 = new DateTime(int.Parse(inidate.Substring(0, 4)), int.Parse(inidate.Substring(4, 2)), int.Parse(inidate.Substring(6, 2)));
                                DateTime dt2 = new DateTime(int.Parse(ValYYYYMMDD.Substring(0, 4)), int.Parse(ValYYYYMMDD.Substring(4, 2)), int.Parse(ValYYYYMMDD.Substring(6, 2)));
                                dt2 = dt2.AddDays(21);
                                if (dt1.CompareTo(dt2) >0) 
                                {
                                    frmParent.demo = false;
                                    frmParent.registered = false;
                                    MessageBox.Show("License DEMO expirée", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                }
                                else
                                {
                                    frmParent.registered = false;
                                    frmParent.demo = true;
                                    Close();
                                }
                            }
                            else
                            {
                                // The key matches none of the three forms. The message shows the
                                // serial and the stored date, and the form stays open.
                                MessageBox.Show("Licence incorrecte : licence incohérente : " + HD +" "+ValYYYYMMDD, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }

                        }
                    }
                    else
                    {
                        // The stored hash differs from this machine's serial hash, so the file
                        // belongs to another machine or the serial has changed.
                        MessageBox.Show("Licence incorrecte : code client différent du pc", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
        }

        private void LinkSite_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Hands the link's visible text straight to the shell, so that text must stay an
            // address the shell can open.
            Process.Start(LinkSite.Text);
        }

        private void LBLFaq_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
          Process.Start("http://www.planning-vendor.example/?page_id=97");
        }

        private void LinkMail_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Prefixes the label text with "mailto:" so the shell opens the default mail client.
            Process.Start("mailto:" + LinkMail.Text);
        }
  
				#region Dispose
				/// <summary>
				/// Nettoyage des ressources utilisées.
				/// </summary>
				protected override void Dispose( bool disposing )
				{
								// Managed components are disposed only when disposing is true; the
								// base class is called in every case.
								if( disposing )
								{
												if (components != null) 
												{
																components.Dispose();
												}
								}
								base.Dispose( disposing );
				}
				#endregion
				#region Code généré par le Concepteur Windows Form
				/// <summary>
				/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
				/// le contenu de cette méthode avec l'éditeur de code.
				/// </summary>
				private void InitializeComponent()
				{
          this.LBLFaq = new System.Windows.Forms.LinkLabel();
          this.LinkMail = new System.Windows.Forms.LinkLabel();
          this.LinkSite = new System.Windows.Forms.LinkLabel();
          this.TXTBCodeClient = new System.Windows.Forms.TextBox();
          this.BTOK = new System.Windows.Forms.Button();
          this.label1 = new System.Windows.Forms.Label();
          this.TXTBOwner = new System.Windows.Forms.TextBox();
          this.TXTBLicence = new System.Windows.Forms.TextBox();
          this.label3 = new System.Windows.Forms.Label();
          this.label2 = new System.Windows.Forms.Label();
          this.BTCancel = new System.Windows.Forms.Button();
          this.LBLDemo = new System.Windows.Forms.Label();
          this.BTDemo = new System.Windows.Forms.Button();
          this.BTBuy = new System.Windows.Forms.Button();
          this.label4 = new System.Windows.Forms.Label();
          this.TBEmail = new System.Windows.Forms.TextBox();
          this.SuspendLayout();
          // 
          // LBLFaq
          // 
          this.LBLFaq.AutoSize = true;
          this.LBLFaq.Location = new System.Drawing.Point(18, 313);
          this.LBLFaq.Name = "LBLFaq";
          this.LBLFaq.Size = new System.Drawing.Size(28, 13);
          this.LBLFaq.TabIndex = 24;
          this.LBLFaq.TabStop = true;
          this.LBLFaq.Text = "FAQ";
          this.LBLFaq.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LBLFaq_LinkClicked);
          // 
          // LinkMail
          // 
          this.LinkMail.AutoSize = true;
          this.LinkMail.Location = new System.Drawing.Point(18, 267);
          this.LinkMail.Name = "LinkMail";
          this.LinkMail.Size = new System.Drawing.Size(93, 13);
          this.LinkMail.TabIndex = 23;
          this.LinkMail.TabStop = true;
          this.LinkMail.Text = "info@planning-vendor.example";
          this.LinkMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkMail_LinkClicked);
          // 
          // LinkSite
          // 
          this.LinkSite.AutoSize = true;
          this.LinkSite.Location = new System.Drawing.Point(18, 290);
          this.LinkSite.Name = "LinkSite";
          this.LinkSite.Size = new System.Drawing.Size(123, 13);
          this.LinkSite.TabIndex = 22;
          this.LinkSite.TabStop = true;
          this.LinkSite.Text = "http://www.planning-vendor.example";
          this.LinkSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkSite_LinkClicked);
          // 
          // TXTBCodeClient
          // 
          this.TXTBCodeClient.ForeColor = System.Drawing.Color.DarkRed;
          this.TXTBCodeClient.Location = new System.Drawing.Point(148, 82);
          this.TXTBCodeClient.Name = "TXTBCodeClient";
          this.TXTBCodeClient.ReadOnly = true;
          this.TXTBCodeClient.Size = new System.Drawing.Size(202, 20);
          this.TXTBCodeClient.TabIndex = 21;
          // 
          // BTOK
          // 
          this.BTOK.Location = new System.Drawing.Point(204, 313);
          this.BTOK.Name = "BTOK";
          this.BTOK.Size = new System.Drawing.Size(112, 32);
          this.BTOK.TabIndex = 19;
          this.BTOK.Text = "Enregistrer";
          this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
          // 
          // label1
          // 
          this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label1.Location = new System.Drawing.Point(12, 4);
          this.label1.Name = "label1";
          this.label1.Size = new System.Drawing.Size(128, 32);
          this.label1.TabIndex = 17;
          this.label1.Text = "Nom :";
          this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // TXTBOwner
          // 
          this.TXTBOwner.Location = new System.Drawing.Point(148, 12);
          this.TXTBOwner.Name = "TXTBOwner";
          this.TXTBOwner.Size = new System.Drawing.Size(208, 20);
          this.TXTBOwner.TabIndex = 13;
          // 
          // TXTBLicence
          // 
          this.TXTBLicence.Location = new System.Drawing.Point(148, 121);
          this.TXTBLicence.Name = "TXTBLicence";
          this.TXTBLicence.Size = new System.Drawing.Size(208, 20);
          this.TXTBLicence.TabIndex = 18;
          // 
          // label3
          // 
          this.label3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label3.Location = new System.Drawing.Point(14, 74);
          this.label3.Name = "label3";
          this.label3.Size = new System.Drawing.Size(128, 32);
          this.label3.TabIndex = 16;
          this.label3.Text = "Code Client:";
          this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // label2
          // 
          this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label2.Location = new System.Drawing.Point(12, 113);
          this.label2.Name = "label2";
          this.label2.Size = new System.Drawing.Size(128, 32);
          this.label2.TabIndex = 15;
          this.label2.Text = "Licence :";
          this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // BTCancel
          // 
          this.BTCancel.Location = new System.Drawing.Point(322, 313);
          this.BTCancel.Name = "BTCancel";
          this.BTCancel.Size = new System.Drawing.Size(112, 32);
          this.BTCancel.TabIndex = 20;
          this.BTCancel.Text = "Quitter";
          this.BTCancel.Click += new System.EventHandler(this.BTCancel_Click);
          // 
          // LBLDemo
          // 
          this.LBLDemo.AutoSize = true;
          this.LBLDemo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
          this.LBLDemo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.LBLDemo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
          this.LBLDemo.Location = new System.Drawing.Point(21, 170);
          this.LBLDemo.Name = "LBLDemo";
          this.LBLDemo.Size = new System.Drawing.Size(382, 66);
          this.LBLDemo.TabIndex = 14;
          this.LBLDemo.Text = "Cliquez sur le bouton \"Démo\" pour démarrer la version d\'essai.\r\nou\r\nEntrez votre" +
              " code de license et cliquez sur \"Enregistrer\" \r\n                       pour" +
              " activer la version complète";
          this.LBLDemo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // BTDemo
          // 
          this.BTDemo.BackColor = System.Drawing.Color.DarkSeaGreen;
          this.BTDemo.Location = new System.Drawing.Point(204, 276);
          this.BTDemo.Name = "BTDemo";
          this.BTDemo.Size = new System.Drawing.Size(112, 31);
          this.BTDemo.TabIndex = 25;
          this.BTDemo.Text = "Démo";
          this.BTDemo.UseVisualStyleBackColor = false;
          this.BTDemo.Click += new System.EventHandler(this.BTDemo_Click);
          // 
          // BTBuy
          // 
          this.BTBuy.BackColor = System.Drawing.Color.DarkOrange;
          this.BTBuy.Location = new System.Drawing.Point(322, 276);
          this.BTBuy.Name = "BTBuy";
          this.BTBuy.Size = new System.Drawing.Size(112, 27);
          this.BTBuy.TabIndex = 26;
          this.BTBuy.Text = "Acheter ?";
          this.BTBuy.UseVisualStyleBackColor = false;
          this.BTBuy.Click += new System.EventHandler(this.BTBuy_Click);
          // 
          // label4
          // 
          this.label4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.label4.Location = new System.Drawing.Point(13, 36);
          this.label4.Name = "label4";
          this.label4.Size = new System.Drawing.Size(128, 32);
          this.label4.TabIndex = 17;
          this.label4.Text = "EMail :";
          this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
          // 
          // TBEmail
          // 
          this.TBEmail.Location = new System.Drawing.Point(148, 44);
          this.TBEmail.Name = "TBEmail";
          this.TBEmail.Size = new System.Drawing.Size(208, 20);
          this.TBEmail.TabIndex = 27;
          // 
          // FrmLicence
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(533, 378);
          this.ControlBox = false;
          this.Controls.Add(this.TBEmail);
          this.Controls.Add(this.BTBuy);
          this.Controls.Add(this.BTDemo);
          this.Controls.Add(this.LBLFaq);
          this.Controls.Add(this.LinkMail);
          this.Controls.Add(this.LinkSite);
          this.Controls.Add(this.TXTBCodeClient);
          this.Controls.Add(this.BTOK);
          this.Controls.Add(this.label4);
          this.Controls.Add(this.label1);
          this.Controls.Add(this.TXTBOwner);
          this.Controls.Add(this.TXTBLicence);
          this.Controls.Add(this.label3);
          this.Controls.Add(this.label2);
          this.Controls.Add(this.BTCancel);
          this.Controls.Add(this.LBLDemo);
          this.MaximizeBox = false;
          this.MinimizeBox = false;
          this.Name = "FrmLicence";
          this.ShowIcon = false;
          this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
          this.Text = "VistaPlan Licence";
          this.Load += new System.EventHandler(this.FrmLicence_Load);
          this.ResumeLayout(false);
          this.PerformLayout();

        }
				#endregion

      private void BTBuy_Click(object sender, EventArgs e)
      {
          // Delegates to the main window to open the named PDF.
          frmParent.FnOpenPdf("VistaPlan2011.pdf");
      }
       
    }    
}
