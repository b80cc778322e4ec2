/*
 * Builds a fixed catalogue of privacy-related registry settings once, when the manager is
 * constructed, and exposes it as a list. Each entry is one of three kinds: an integer-value item,
 * a string item holding "Deny" or "Allow", or a group that wraps several integer items under one
 * label. Labels and section headers come from LanguageManager lookups. Every candidate passes
 * through addToList, which keeps it only if its IsOK is true. Entries are collected in a local
 * list and copied into the field at the end, so the order of the addToList calls is the order
 * callers see.
 */
using System;
using System.Collections.Generic;
using AntiSpy.Interfaces;

namespace AntiSpy.Classes
{
    public class AntiSpyManager
    {
        /// <summary>
        /// Filled only from createAntiSpyList. It stays empty rather than null if nothing is kept.
        /// </summary>
        private List<IAntiSpyItem> antiSpyList;
        RegistryHelper regHelper = new RegistryHelper();

        /// <summary>
        /// createAntiSpyList is private and this is its only caller, so the catalogue is built
        /// exactly once per manager and all of that work happens synchronously inside construction.
        /// Rebuilding it means creating a new manager.
        /// </summary>
        public AntiSpyManager()
        {
            // This assignment must come before createAntiSpyList runs. That method ends by calling
            // Add on this field, and Add on a null field would throw NullReferenceException.
            this.antiSpyList = new List<IAntiSpyItem>();
            createAntiSpyList();
        }

        /// <summary>
        /// Returns the field itself, not a copy, because List is a reference type. A caller that
        /// adds, removes or reorders items changes the manager's own list.
        /// </summary>
        public List<IAntiSpyItem> AntiSpyList
        {
            get { return antiSpyList; }
        }

        /// <summary>
        /// Every entry is created in a fixed sequence inside one try block, and the local result is
        /// copied into antiSpyList only after that block. Groups are assembled bottom-up. Their
        /// children are first filtered into a separate list, then the group wraps that list and is
        /// itself filtered before joining resultList. Because the copy runs after the catch, an
        /// exception part way through still leaves the entries kept before it in the field.
        /// </summary>
        private void createAntiSpyList()
        {
            // This is a working list. Nothing reaches antiSpyList until the copy loop below, which
            // runs whether the try block finished or was cut short.
            List<IAntiSpyItem> resultList = new List<IAntiSpyItem>();
            // An exception while building any entry jumps out of the whole block. Entries after it
            // are never created, and the empty catch swallows the exception. The manager still
            // constructs normally, holding only what was kept before the failure.
            try
            {

            //STOP PROGRAMS
                //ADVERTISING INFO HIVELOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\AdvertisingInfo DWORD Enabled 0
                AntiSpyIntItem w = new AntiSpyIntItem(LanguageManager.getValueFromKey("lang.advertisingInfo"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\AdvertisingInfo", "Enabled", false, LanguageManager.getValueFromKey("lang.headerGeneral"),0,1, true);
                // Each entry follows the same two steps: construct the item, then hand it to
                // addToList, which appends it only when IsOK is true. The two integer arguments
                // are not always in the same order. Most pairs are 0,1, several are 1,0, and the
                // three update-group children pass 0,3.
                addToList(resultList, w);
		        //INVESTIGACIÓN HIVELOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\AppHost DWORD EnableWebContentEvaluation 0
                w = new AntiSpyIntItem(LanguageManager.getValueFromKey("lang.webContentEvaluation"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\AppHost", "EnableWebContentEvaluation", false, LanguageManager.getValueFromKey("lang.headerGeneral"),0,1, true);
                // The variable w is reused for every integer item. A kept item was already stored
                // in the list by addToList before w is reassigned, so reassigning w does not
                // affect it.
                addToList(resultList, w);
                //HTTP PROCESS LIST HIVECURRENT_USER\Control Panel\International\User Profile DWORD HttpAcceptLanguageOptOut 1
                w = new AntiSpyIntItem(LanguageManager.getValueFromKey("lang.httpAcceptLanguageOptOut"), "Control Panel\\International\\User Profile", "HttpAcceptLanguageOptOut", false, LanguageManager.getValueFromKey("lang.headerGeneral"), 1, 0, true);
                // This path starts with Control Panel rather than SOFTWARE. No hive is passed to
                // any constructor here; every path string is a key path without a root.
                addToList(resultList, w);
		        //Enviar información de escritura a Microsoft HIVE\SOFTWARE\Microsoft\Input\TIPC Enabled DWORD 0 
                w = new AntiSpyIntItem(LanguageManager.getValueFromKey("lang.sendMicrosoftinfo"), "SOFTWARE\\Microsoft\\Input\\TIPC", "Enabled", false, LanguageManager.getValueFromKey("lang.headerGeneral"), 0, 1, true);
                addToList(resultList, w);


                //PERMISOS

                //Ubicación HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\Global\{BFA794E4-F964-4FDB-90F6-51056BFE4B44} Value String Allow
                AntiSpyDenyAllowItem da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.location"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\Global\\{BFA794E4-F964-4FDB-90F6-51056BFE4B44}", "Value", "Allow", LanguageManager.getValueFromKey("lang.headerLocation"));
                // This is the first string item. Its arguments are label, key path, value name, a
                // string, and a section header. It passes "Allow"; every other
                // AntiSpyDenyAllowItem in this method passes "Deny".
                addToList(resultList, da);
               
                //CÁMARA (dos keys) HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\Global\{E5323777-F976-4f5b-9B55-B94699C46E44} Value String Deny
                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.useCamera"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\Global\\{E5323777-F976-4f5b-9B55-B94699C46E44}", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerCamera"));
                // The camera entries all end in the same GUID segment. They differ only in the
                // segment before it: Global here, and an S-1-15-2 identifier in the entries that
                // follow. All of them use the camera header.
                addToList(resultList, da);

                // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\S-1-15-2-3232211935-909325347-210818523-1333736584-3758124246-283266685-1557978965\{E5323777-F976-4f5b-9B55-B94699C46E44} Value String Deny

                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.cameraAppconnector"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\S-1-15-2-3232211935-909325347-210818523-1333736584-3758124246-283266685-1557978965\\{E5323777-F976-4f5b-9B55-B94699C46E44}", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerCamera"));
                // The variable da is reused the same way as w. The S-1-15-2 segment in this path
                // reappears later in the contacts and calendar entries, each time with a different
                // trailing GUID.
                addToList(resultList, da);

                // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\S-1-15-2-3624051433-2125758914-1423191267-1740899205-1073925389-3782572162-737981194\{E5323777-F976-4f5b-9B55-B94699C46E44} Value String Deny
                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.cameraMicrosoftEdge"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\S-1-15-2-3624051433-2125758914-1423191267-1740899205-1073925389-3782572162-737981194\\{E5323777-F976-4f5b-9B55-B94699C46E44}", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerCamera"));
                // This S-1-15-2 segment appears again in the second microphone entry below, with
                // the microphone GUID at the end. The same identifier can therefore sit under
                // several headers.
                addToList(resultList, da);
		        //Microsoft.Office.OneNote_8wekyb3d8bbwe
                // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\S-1-15-2-3445883232-1224167743-206467785-1580939083-2750001491-3097792036-3019341970\{E5323777-F976-4f5b-9B55-B94699C46E44} Value String Deny
                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.cameraOneNote"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\S-1-15-2-3445883232-1224167743-206467785-1580939083-2750001491-3097792036-3019341970\\{E5323777-F976-4f5b-9B55-B94699C46E44}", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerCamera"));
                addToList(resultList, da);
                
                //MICRÓFONO
                // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\Global\{2EEF81BE-33FA-4800-9670-1CD474972C3F} Value String Deny
                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.useMircophone"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\Global\\{2EEF81BE-33FA-4800-9670-1CD474972C3F}", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerMicrophone"));
                // The microphone section follows the same layout: one Global key plus
                // per-identifier keys. Each is filtered on its own, so an entry whose IsOK is
                // false removes only that entry and leaves its siblings in place.
                addToList(resultList, da);
                
		        //Microsoft.MicrosoftEdge_8wekyb3d8bbwe
                // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\S-1-15-2-3624051433-2125758914-1423191267-1740899205-1073925389-3782572162-737981194\{2EEF81BE-33FA-4800-9670-1CD474972C3F} Value String Deny
                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.microphoneMicrosoftEdge"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\S-1-15-2-3624051433-2125758914-1423191267-1740899205-1073925389-3782572162-737981194\\{2EEF81BE-33FA-4800-9670-1CD474972C3F}", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerMicrophone"));
                addToList(resultList, da);
                
		        // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\S-1-15-2-2679466428-2257802901-1755839644-3032159574-3452485508-990264208-3332697187\{2EEF81BE-33FA-4800-9670-1CD474972C3F} Value String Deny
                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.microphoneWindowsVoiceRecorder"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\S-1-15-2-2679466428-2257802901-1755839644-3032159574-3452485508-990264208-3332697187\\{2EEF81BE-33FA-4800-9670-1CD474972C3F}", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerMicrophone"));
                addToList(resultList, da);

                //Microsoft.XboxApp_8wekyb3d8bbwe
                // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\S-1-15-2-4153522205-3718366397-1353898457-1332184198-1210887116-3116787857-2103916698\{2EEF81BE-33FA-4800-9670-1CD474972C3F} Value String Deny
                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.microphoneXBox"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\S-1-15-2-4153522205-3718366397-1353898457-1332184198-1210887116-3116787857-2103916698\\{2EEF81BE-33FA-4800-9670-1CD474972C3F}", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerMicrophone"));
                addToList(resultList, da);
                
                
                //SPEECH, INKING & TYPING
                List<IAntiSpyItem> windowsAndCortanaGroupList = new List<IAntiSpyItem>();
                // HIVE\SOFTWARE\Microsoft\Personalization\Settings AcceptedPrivacyPolicy D
                w = new AntiSpyIntItem("Disable Feature #1", "SOFTWARE\\Microsoft\\Personalization\\Settings", "AcceptedPrivacyPolicy", true, LanguageManager.getValueFromKey("lang.headerWindowsAndCortana"), 0, 1, true);
                // Group children go into their own list, not resultList, and addToList filters
                // each one before the group exists. For example, if two of these five children
                // report IsOK false, the group is built from a list of three. Children get literal
                // "Disable Feature #n" labels rather than language keys; only the group's label is
                // localized.
                addToList(windowsAndCortanaGroupList, w);

                // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\SettingSync\Groups\Language Enabled 
                w = new AntiSpyIntItem("Disable Feature #2", "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\SettingSync\\Groups\\Language", "Enabled", true, LanguageManager.getValueFromKey("lang.headerWindowsAndCortana"), 0, 1, true);
                // The third argument is true for this child and the one before it, but false for
                // the next two. Each child still carries the same header as the group.
                addToList(windowsAndCortanaGroupList, w);
                
		        //"Speech, inking and typing: off" HIVE\SOFTWARE\Microsoft\InputPersonalization RestrictImplicitTextCollection D
                w = new AntiSpyIntItem("Disable Feature #3", "SOFTWARE\\Microsoft\\InputPersonalization", "RestrictImplicitTextCollection", false, LanguageManager.getValueFromKey("lang.headerWindowsAndCortana"), 1, 0, true);
                // This child and the next share one key path and differ only in value name. They
                // are two separate items, each with its own IsOK check.
                addToList(windowsAndCortanaGroupList, w);
                
		        //"Speech, inking and typing: off" HIVE\SOFTWARE\Microsoft\InputPersonalization RestrictImplicitInkCollection D
                w = new AntiSpyIntItem("Disable Feature #4", "SOFTWARE\\Microsoft\\InputPersonalization", "RestrictImplicitInkCollection", false, LanguageManager.getValueFromKey("lang.headerWindowsAndCortana"), 1, 0, true);
                addToList(windowsAndCortanaGroupList, w);

                // HIVE\SOFTWARE\Microsoft\InputPersonalization\TrainedDataStore HarvestContacts 0
                w = new AntiSpyIntItem("Disable Feature #5", "SOFTWARE\\Microsoft\\InputPersonalization\\TrainedDataStore", "HarvestContacts", true, LanguageManager.getValueFromKey("lang.headerWindowsAndCortana"), 0, 1, true);
                addToList(windowsAndCortanaGroupList, w);

                // The group is constructed only after all its children were filtered, so it
                // receives just the kept children. Its third argument is false here.
                AntiSpyGroupItem windowsAndCortanaGroup = new AntiSpyGroupItem(LanguageManager.getValueFromKey("lang.wcSpeechInkingTyping"), windowsAndCortanaGroupList, false, LanguageManager.getValueFromKey("lang.headerWindowsAndCortana"));
                // The group then goes through the same IsOK filter as any single entry, which
                // decides whether the whole set of children reaches resultList.
                addToList(resultList, windowsAndCortanaGroup);

                //ACCOUNT INFO, DIAGNOSTICS
                // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\Global\{C1D23ACC-752B-43E5-8448-8D0E519CD6D6} Value String Deny
                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.accountInfo"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\Global\\{C1D23ACC-752B-43E5-8448-8D0E519CD6D6}", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerAccountInfo"));
                addToList(resultList, da);
               
		        //CONTACTOS
                // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\S-1-15-2-3232211935-909325347-210818523-1333736584-3758124246-283266685-1557978965\{7D7E8402-7C54-4821-A34E-AEEFD62DED93} Value String Deny
                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.contactsAppConnector"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\S-1-15-2-3232211935-909325347-210818523-1333736584-3758124246-283266685-1557978965\\{7D7E8402-7C54-4821-A34E-AEEFD62DED93}", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerContacts"));
                // The contacts entries reuse S-1-15-2 segments that appear elsewhere in this
                // method, paired with the contacts GUID at the end of the path.
                addToList(resultList, da);
               
                //microsoft.windowscommunicationsapps_8wekyb3d8bbwe
                // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\S-1-15-2-2551677095-2355568638-4209445997-2436930744-3692183382-387691378-1866284433\{7D7E8402-7C54-4821-A34E-AEEFD62DED93} Value String Deny
                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.contactsMailCalendar"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\S-1-15-2-2551677095-2355568638-4209445997-2436930744-3692183382-387691378-1866284433\\{7D7E8402-7C54-4821-A34E-AEEFD62DED93}", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerContacts"));
                addToList(resultList, da);
                
		        //Windows.Cortana_cw5n1h2txyewy
                // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\S-1-15-2-155514346-2573954481-755741238-1654018636-1233331829-3075935687-2861478708\{7D7E8402-7C54-4821-A34E-AEEFD62DED93} Value String Deny
                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.contactsWindowsShellExperience"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\S-1-15-2-155514346-2573954481-755741238-1654018636-1233331829-3075935687-2861478708\\{7D7E8402-7C54-4821-A34E-AEEFD62DED93}", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerContacts"));
                addToList(resultList, da);

                //CALENDARIO
                // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\Global\{D89823BA-7180-4B81-B50C-7E471E6121A3} Value String Deny
                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.useCalendar"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\Global\\{D89823BA-7180-4B81-B50C-7E471E6121A3}", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerCalendar"));
                // This is the calendar section: a Global key followed by per-identifier keys. Each
                // is built and filtered exactly like the contacts entries.
                addToList(resultList, da);
                
                // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\S-1-15-2-3232211935-909325347-210818523-1333736584-3758124246-283266685-1557978965\{D89823BA-7180-4B81-B50C-7E471E6121A3} Value String Deny
                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.calendarAppConnector"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\S-1-15-2-3232211935-909325347-210818523-1333736584-3758124246-283266685-1557978965\\{D89823BA-7180-4B81-B50C-7E471E6121A3}", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerCalendar"));
                addToList(resultList, da);
                
		        //microsoft.windowscommunicationsapps_8wekyb3d8bbwe
                // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\S-1-15-2-2551677095-2355568638-4209445997-2436930744-3692183382-387691378-1866284433\{D89823BA-7180-4B81-B50C-7E471E6121A3} Value String Deny
                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.calendarMailCalendar"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\S-1-15-2-2551677095-2355568638-4209445997-2436930744-3692183382-387691378-1866284433\\{D89823BA-7180-4B81-B50C-7E471E6121A3}", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerCalendar"));
                // This uses the same S-1-15-2 segment as the contacts entry for the same
                // identifier, but the calendar GUID at the end.
                addToList(resultList, da);

                //READ AND SEND MESSAGE
                // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\Global\{992AFA70-6F47-4148-B3E9-3003349C1548} Value String Deny
                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.readSendMessage"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\Global\\{992AFA70-6F47-4148-B3E9-3003349C1548}", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerMessage"));
                // This section has only a Global key and no per-identifier entries.
                addToList(resultList, da);
                
                //RADIOS
                // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\Global\{A8804298-2D5F-42E3-9531-9C8C39EB29CE} Value String Deny
                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.useRadio"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\Global\\{A8804298-2D5F-42E3-9531-9C8C39EB29CE}", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerRadios"));
                addToList(resultList, da);
                
		        //OTHER FUNCTIONALY
                // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\Global\LooselyCoupled Value String Deny
                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.automaticShare"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\Global\\LooselyCoupled", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerOthers"));
                // This key path ends in a named subkey rather than a GUID. The rest of the item is
                // built the same way as the other Deny entries.
                addToList(resultList, da);
                
                
                //CRUZER FORCE
                // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\Global\{6ac27878-a6fa-4155-ba85-f98f491d4f33} Value String Deny
                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.useCruzerForce"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\Global\\{6ac27878-a6fa-4155-ba85-f98f491d4f33}", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerOthers"));
                // This GUID is written in lower case, unlike most others here. Registry key names
                // are case-insensitive, so casing does not change which key is addressed.
                addToList(resultList, da);
               
		        //Microsoft.MicrosoftPhoneCompanion_8wekyb3d8bbwe
                // HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\DeviceAccess\S-1-15-2-1227535392-783678415-19788749-859698564-2515149781-2716591593-3518111838\{6ac27878-a6fa-4155-ba85-f98f491d4f33} Value String Deny
                da = new AntiSpyDenyAllowItem(LanguageManager.getValueFromKey("lang.cruzerForceMicrosoftPhoneCompanion"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeviceAccess\\S-1-15-2-1227535392-783678415-19788749-859698564-2515149781-2716591593-3518111838\\{6ac27878-a6fa-4155-ba85-f98f491d4f33}", "Value", "Deny", LanguageManager.getValueFromKey("lang.headerOthers"));
                addToList(resultList, da);
               
                // Activar Cortana: HIVELOCAL_MACHINE\SOFTWARE\Policies\Microsoft\Windows\Windows Search DWORD AllowCortana 1
                w = new AntiSpyIntItem(LanguageManager.getValueFromKey("lang.wcEnableCortanaGlobally"), "SOFTWARE\\Policies\\Microsoft\\Windows\\Windows Search", "AllowCortana", true, LanguageManager.getValueFromKey("lang.headerWindowsAndCortana"), 0, 1, false);
                // Headers are given per item, and resultList keeps insertion order, not header
                // order. This entry carries the Windows-and-Cortana header but follows entries
                // under the Others header. Its final argument is false, whereas the earlier
                // integer items passed true.
                addToList(resultList, w);

                // WIFI SENSE
                //Deshabilitar Wifi Sense: HIVELOCAL_MACHINE\SOFTWARE\Wow6432Node\Microsoft\WcmSvc\wifinetworkmanager\config DWORD AutoConnectAllowedOEM 0
                w = new AntiSpyIntItem(LanguageManager.getValueFromKey("lang.wifiSense"), "SOFTWARE\\Wow6432Node\\Microsoft\\WcmSvc\\wifinetworkmanager\\config", "AutoConnectAllowedOEM", false, LanguageManager.getValueFromKey("lang.headerGeneral"), 0, 1, false);
                // Wow6432Node is the registry subkey that holds the 32-bit view on 64-bit Windows,
                // and this path names it directly.
                addToList(resultList, w);

                //NOTIFICACIONES
                //Desactivar notificaciones: HIVE\SOFTWARE\Microsoft\Windows\CurrentVersion\PushNotifications ToastEnabled 0
                w = new AntiSpyIntItem(LanguageManager.getValueFromKey("lang.notifications"), "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\PushNotifications", "ToastEnabled", false, LanguageManager.getValueFromKey("lang.headerGeneral"), 0, 1, true);
                addToList(resultList, w);

                //DESHABILITAR OTROS PROGRAMAS
                //Microsoft Application Telemetry: HIVELOCAL_MACHINE\SOFTWARE\Policies\Microsoft\Windows\AppCompat AITEnable 0
                w = new AntiSpyIntItem(LanguageManager.getValueFromKey("lang.wcMicrosoftApplicationTelemetry"), "SOFTWARE\\Policies\\Microsoft\\Windows\\AppCompat", "AITEnable", true, LanguageManager.getValueFromKey("lang.headerWindowsAndCortana"), 0, 1, false);
                // The AppCompat policy key is used by three separate items, each with its own
                // value name: this one, DisableInventory and DisableUAR.
                addToList(resultList, w);

                //Automatic Driver Update: HIVELOCAL_MACHINE\SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\DriverSearching DWORD SearchOrderConfig 0
                w = new AntiSpyIntItem(LanguageManager.getValueFromKey("lang.automaticDriverUpdate"), "SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\DriverSearching", "SearchOrderConfig", false, LanguageManager.getValueFromKey("lang.headerGeneral"), 0, 1, false);
                addToList(resultList, w);

                //Deshabilitar recopilacion de biometria: HIVELOCAL_MACHINE\SOFTWARE\Policies\Microsoft\Biometrics DWORD Enabled 0
                w = new AntiSpyIntItem(LanguageManager.getValueFromKey("lang.biometrics"), "SOFTWARE\\Policies\\Microsoft\\Biometrics", "Enabled", false, LanguageManager.getValueFromKey("lang.headerGeneral"), 0, 1, false);
                addToList(resultList, w);

                //Deshabilitar Camara de la Pantalla de Bloqueo: HIVELOCAL_MACHINE\SOFTWARE\Policies\Microsoft\Windows\Personalization DWORD NoLockScreenCamera 1
                w = new AntiSpyIntItem(LanguageManager.getValueFromKey("lang.lockScreenCamera"), "SOFTWARE\\Policies\\Microsoft\\Windows\\Personalization", "NoLockScreenCamera", false, LanguageManager.getValueFromKey("lang.headerOthers"), 1, 0, false);
                // The integer pair is 1,0 here, like the other policy entries in this run whose
                // value names start with No, Prevent or Disable.
                addToList(resultList, w);

                //Escritura: HIVELOCAL_MACHINE\SOFTWARE\Policies\Microsoft\Windows\TabletPC DWORD PreventHandwritingDataSharing 1
                w = new AntiSpyIntItem(LanguageManager.getValueFromKey("lang.handwritingDataSharing"), "SOFTWARE\\Policies\\Microsoft\\Windows\\TabletPC", "PreventHandwritingDataSharing", false, LanguageManager.getValueFromKey("lang.headerOthers"), 1, 0, false);
                addToList(resultList, w);

                //Microsoft Inventory: HIVELOCAL_MACHINE\SOFTWARE\Policies\Microsoft\Windows\AppCompat DWORD DisableInventory 1
                w = new AntiSpyIntItem(LanguageManager.getValueFromKey("lang.wcDisableMicrosoftInventory"), "SOFTWARE\\Policies\\Microsoft\\Windows\\AppCompat", "DisableInventory", true, LanguageManager.getValueFromKey("lang.headerWindowsAndCortana"), 1, 0, false);
                addToList(resultList, w);

                //Desactivar la ubicación global: HIVELOCAL_MACHINE\SOFTWARE\Policies\Microsoft\Windows\LocationAndSensors DWORD DisableLocation 1
                w = new AntiSpyIntItem(LanguageManager.getValueFromKey("lang.disableGlobalLocationFeature"), "SOFTWARE\\Policies\\Microsoft\\Windows\\LocationAndSensors", "DisableLocation", false, LanguageManager.getValueFromKey("lang.headerLocation"), 1, 0, false);
                // DisableLocation shares its key path with DisableSensors further down, but uses
                // the location header instead of Others.
                addToList(resultList, w);


                //ONEDRIVE
                List<IAntiSpyItem> oneDriveGroupList = new List<IAntiSpyItem>();

                //DISABLE ONEDRIVE  HIVE\Software\Policies\Microsoft\Windows\OneDrive DisableFileSyncNGSC 1
                w = new AntiSpyIntItem("Disable Feature #1", "SOFTWARE\\Policies\\Microsoft\\Windows\\OneDrive", "DisableFileSyncNGSC", true, LanguageManager.getValueFromKey("lang.headerOthers"), 1, 0, false);
                // The second group's children both pass true as the third argument and 1,0 as the
                // integers.
                addToList(oneDriveGroupList, w);

                //HIVE\SYSTEM\CurrentControlSet\Control\Storage\EnabledDenyGP DenyAllGPState 1
                w = new AntiSpyIntItem("Disable Feature #2", "System\\CurrentControlSet\\Control\\Storage\\EnabledDenyGP", "DenyAllGPState", true, LanguageManager.getValueFromKey("lang.headerOthers"), 1, 0, false);
                // This path begins with System rather than SOFTWARE, so this group spans two
                // separate key trees.
                addToList(oneDriveGroupList, w);

                // Only this group passes true as its third argument; the other two groups pass
                // false.
                AntiSpyGroupItem oneDriveGroup = new AntiSpyGroupItem(LanguageManager.getValueFromKey("lang.disableMicrosoftOneDrive"), oneDriveGroupList, true,  LanguageManager.getValueFromKey("lang.headerOthers"));
                addToList(resultList, oneDriveGroup);

                //SENSORES
                //Desactivar Sensores: HIVELOCAL_MACHINE\SOFTWARE\Policies\Microsoft\Windows\LocationAndSensors DWORD DisableSensors 1
                w = new AntiSpyIntItem(LanguageManager.getValueFromKey("lang.disableSensors"), "SOFTWARE\\Policies\\Microsoft\\Windows\\LocationAndSensors", "DisableSensors", false, LanguageManager.getValueFromKey("lang.headerOthers"), 1, 0, false);
                // This entry, like the next two, is a plain top-level integer item added between
                // two groups.
                addToList(resultList, w);

                //DISABLE STEPS RECORDER: HIVELOCAL_MACHINE\SOFTWARE\Policies\Microsoft\Windows\AppCompat DWORD DisableUAR 1
                w = new AntiSpyIntItem(LanguageManager.getValueFromKey("lang.disableStepsRecorder"), "SOFTWARE\\Policies\\Microsoft\\Windows\\AppCompat", "DisableUAR", false, LanguageManager.getValueFromKey("lang.headerOthers"), 1, 0, false);
                addToList(resultList, w);

                // Improvement program: HIVELOCAL_MACHINE\SOFTWARE\Policies\Microsoft\SQMClient\Windows DWORD CEIPEnable 0
                w = new AntiSpyIntItem(LanguageManager.getValueFromKey("lang.improvementProgram"), "SOFTWARE\\Policies\\Microsoft\\SQMClient\\Windows", "CEIPEnable", false, LanguageManager.getValueFromKey("lang.headerOthers"), 0, 1, false);
                // The pair returns to 0,1 for this entry, unlike the 1,0 pairs just above.
                addToList(resultList, w);

                //WINDOWS UPDATE
                List<IAntiSpyItem> winUpdateGroupList = new List<IAntiSpyItem>();

                //DISABLE WINDOWS UPDATE SHARING: HIVECURRENT_USER\SOFTWARE\Microsoft\Windows\CurrentVersion\DeliveryOptimization DWORD SystemSettingsDownloadMode 0
                //AND  HIVELOCAL_MACHINE\SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\DeliveryOptimization\Config DWORD DODownloadMode 0
                //AND HIVELOCAL_MACHINE\SOFTWARE\Policies\Microsoft\Windows\CurrentVersion\DeliveryOptimization\Config DWORD DODownloadMode 0
                //NO REQUIERE REINICIO
                w = new AntiSpyIntItem("Disable Feature #1", "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\DeliveryOptimization", "SystemSettingsDownloadMode", true, LanguageManager.getValueFromKey("lang.headerOthers"), 0, 3, true);
                // The three children of this group are the only items whose second integer is 3
                // rather than 0 or 1. Only this first child passes true as the final argument.
                addToList(winUpdateGroupList, w);
                //POLICIES #1 (EXISTENTE)
                w = new AntiSpyIntItem("Disable Feature #2", "SOFTWARE\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\DeliveryOptimization\\Config", "DODownloadMode", true, LanguageManager.getValueFromKey("lang.headerOthers"), 0, 3, false);
                // This child and the next share the value name DODownloadMode under different key
                // paths. They are separate items, so either can be dropped by its own IsOK check.
                addToList(winUpdateGroupList, w);
                //POLICIES #2 (NO EXISTENTE)
                w = new AntiSpyIntItem("Disable Feature #3", "SOFTWARE\\Policies\\Microsoft\\Windows\\CurrentVersion\\DeliveryOptimization\\Config", "DODownloadMode", true, LanguageManager.getValueFromKey("lang.headerOthers"), 0, 3, false);
                addToList(winUpdateGroupList, w);
                // Built from whichever of the three children survived filtering, with false as its
                // third argument.
                AntiSpyGroupItem winUpdateGroup = new AntiSpyGroupItem(LanguageManager.getValueFromKey("lang.windowsUpdateSharing"), winUpdateGroupList, false, LanguageManager.getValueFromKey("lang.headerOthers"));
                addToList(resultList, winUpdateGroup);

                //ENABLE MICROSOFT EDGE
                //HIVELOCAL_MACHINE\
                //Software\Classes\Local Settings\Software\Microsoft\Windows\CurrentVersion\AppContainer\Storage\microsoft.microsoftedge_8wekyb3d8bbwe\MicrosoftEdge\Main DoNotTrack 0
                w = new AntiSpyIntItem(LanguageManager.getValueFromKey("lang.enableMicrosoftEdge"), "Software\\Classes\\Local Settings\\Software\\Microsoft\\Windows\\CurrentVersion\\AppContainer\\Storage\\microsoft.microsoftedge_8wekyb3d8bbwe\\MicrosoftEdge\\Main", "DoNotTrack", false, LanguageManager.getValueFromKey("lang.headerOthers"), 0, 1, true);
                // This is the last entry. After it the try block ends and control reaches the copy
                // loop.
                addToList(resultList, w);
            }
            catch
            {

            }

            // Add appends, so kept entries land in the field in the order they were added.
            // Anything already in antiSpyList would stay ahead of them, but at construction the
            // list is empty.
            foreach (IAntiSpyItem item in resultList)
            {
                antiSpyList.Add(item);
            }

        }

        /// <summary>
        /// This is the single filter used for both top-level and group-child lists. It appends only
        /// when IsOK is true and silently drops everything else, so nothing records which entries
        /// were skipped. A null item would throw NullReferenceException on the IsOK read; inside
        /// createAntiSpyList that exception ends up in the empty catch.
        /// </summary>
        private void addToList(List<IAntiSpyItem> list, IAntiSpyItem item)
        {
            if (item.IsOK)
            {
                list.Add(item);
            }
        }
    }
}
