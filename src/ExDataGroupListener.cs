using System;
using Nirvana;

namespace GarnoNia.Nirvana.Samples
{
    /// <summary>
    /// This class shows a very simple data group subscriber.
    /// </summary>
    public class ExDataGroupListener
    {
        private string url;

        public ExDataGroupListener(string rname)
        {
            url = rname;
            // Construction blocks inside start until Enter is pressed, so the new object is never
            // used afterwards.
            start();
        }

        private void start()
        {
            using(Session s = new Session(url))
	    {
		s.DataGroups.Enable = true;
		s.DataGroups.MessageReceived += (object sender, MessageEventArgs e)=>{
		    ProcessMessage(e.Message);
		};

		s.Initialize();
		// Blocking here keeps the session open while messages arrive through the handler; disposal
		// follows once Enter is pressed.
		Console.ReadLine();
		Console.WriteLine("Exiting the application");
	    }
        }

        public void ProcessMessage(Object m)
        {
            // A non-Message argument throws InvalidCastException.
            Message msg = (Message) m;

            Console.WriteLine("Message :" + msg.Id);
        }
        static void Main(string[] args)
        {
            // The first argument is the session URL.
            new ExDataGroupListener( args[0] );
        }
    }
}
