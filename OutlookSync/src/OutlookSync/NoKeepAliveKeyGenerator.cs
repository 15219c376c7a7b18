/*
 * Key generation web service proxy that turns off HTTP keep-alive, so each call uses a fresh
 * connection that closes after its response.
 */
using System;
using System.Net;

namespace OutlookSync
{
    public class NoKeepAliveKeyGenerator : Brividor.DoctorsOffice.KeyGeneratorService.KeyGeneratorService
    {
        public NoKeepAliveKeyGenerator()
        {
        }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            HttpWebRequest request = (HttpWebRequest)base.GetWebRequest(uri);
            request.KeepAlive = false;
            return request;
        }
    }
}
