/*
 * Serializable container for the Google and SuperSaas option sets; the constructor creates both,
 * so neither is null by default.
 */
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;
using System;

namespace Brividor.SyncLibrary
{
    [Serializable]
    public class SyncOptions
    {
        public GoogleSyncOptions GoogleSyncOptions { get; set; }
        public SuperSaasSyncOptions SuperSaasSyncOptions { get; set; }

        public SyncOptions()
        {
            GoogleSyncOptions = new GoogleSyncOptions();
            SuperSaasSyncOptions = new SuperSaasSyncOptions();
        }
    }
}
