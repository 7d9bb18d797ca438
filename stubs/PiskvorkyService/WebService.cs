// Stand-in for the game's web service: the three operations over SOAP 1.1, with the games kept
// in memory and the challenge printed instead of e-mailed.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using SoapCore;

namespace PiskvorkyService
{
    [ServiceContract(Namespace = "http://tempuri.org/")]
    public class WebService
    {
        private readonly Dictionary<Guid, List<int[]>> hry = new Dictionary<Guid, List<int[]>>();

        [OperationContract]
        public bool VytvorNovouHru(Guid id, int velikostHraciPlochy, string emailSoupere, string jmeno, string kultura)
        {
            lock (this.hry)
                this.hry[id] = new List<int[]>();
            Console.WriteLine("Výzva pro {0} ({1}): {2} tě vyzývá ke hře Piškvorky {3}×{3}, hra {4}.", emailSoupere, kultura, jmeno, velikostHraciPlochy, id);
            return true;
        }

        [OperationContract]
        public void PridejTah(Guid id, int x, int y, string hracNaTahu)
        {
            lock (this.hry)
                this.Hra(id).Add(new[] { x, y });
        }

        /// <summary>
        /// The game's last move as [x, y], or null while it has none.
        /// </summary>
        [OperationContract]
        public int[] DejTah(Guid id)
        {
            lock (this.hry)
            {
                List<int[]> tahy = this.Hra(id);
                return tahy.Count == 0 ? null : tahy[tahy.Count - 1];
            }
        }

        private List<int[]> Hra(Guid id)
        {
            List<int[]> tahy;
            if (!this.hry.TryGetValue(id, out tahy))
                throw new FaultException("Neznámá hra " + id);
            return tahy;
        }

        public static WebApplication Vytvor(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            builder.Services.AddSoapCore();
            builder.Services.AddSingleton<WebService>();
            WebApplication app = builder.Build();
            ((IApplicationBuilder)app).UseSoapEndpoint<WebService>("/WebService.asmx", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
            return app;
        }

        public static void Main(string[] args)
        {
            Vytvor(args).Run();
        }
    }
}
