namespace AlarmConfiguration.Structs
{
    /// <summary>
    /// All values fit in one byte; the highest is 0x71.
    /// </summary>
    public enum NetworkCommands
    {
        CMD_HTTP_REQUEST = 0x01,    // 01 Do bezposredniej komunikacji klient -> serwer, pomiędzy będzie mostek 
        CMD_READ_HTTP_RESPONSE = 0x02,      // 02 Do bezposredniej komunikacji klient -> serwer, pomiędzy będzie mostek 
        CMD_MQTT_CONNECT = 0x03,      // 03 pola w sekcji Network
        CMD_RECEIVE_MQTT_MESSAGES = 0x04,      // 04 odczyt odebranych wiadomości mqtt
        CMD_DELETE_READ_MQTT_MESSAGES = 0x05,      // 05 kasowanie odczytanych wiadomości mqtt
        CMD_SEND_MQTT_MESSAGES = 0x06,      // 06 wysyłanie wiadomości mqtt
        CMD_SET_WIRELESS_NETWORK_ACCESS_DATA = 0x07,      // 07 konfiguracja dostepu do sieci wireless
        CMD_GET_WIRELESS_NETWORK_SIGNAL_LEVEL = 0x08,      // 08 pytanie o sile sygnału dla sieci wireless
        CMD_GET_NETWORK_IP = 0x09,      // 09 pytanie o otrzymane adresy ip
        CMD_SCAN_WIRELESS_NETWORKS = 0x0A,      // 10 pytanie o dostępne sieci
        CMD_UPDATE_INTERNAL_FIRMWARE = 0x0B,      // 11 update wewnętrznego firmwaru Networka 
        CMD_SOFTWARE_RESTART = 0x0C,          // 12 restart software'u Networka
        CMD_GET_MQTT_CONNECTION_STATE = 0x0D,      // 13 komenda sprawdzająca czy urządzenie połączyło się z serwerem
        CMD_GET_PHY_UNIQUE_DATA = 0x0E,      // 14 put phy unique data in TX_BUFFER, return how many bytes has included
        CMD_SNTP_CONNECT = 0x0F,      // 15 pola w sekcji Network        
        CMD_SNTP_GET_TIMESTAMP = 0x10,      // 16 pytanie o czas sntp
        CMD_ENABLE_BROADCAST = 0x11,      // 17 umożliwia rozglaszanie na 255.255.255.255 , z tym, że do kolejnych rozglaszanych pakietów nie zostanie dołączony routing w postaci IPA,IPB,IPC,TCP_PORT, bo i tak będzie takie samo jak ip urządzenia. 
        CMD_MQTT_CONNECT_EX = 0x12,      // 18 pola w sekcji Network - konfiguracja mqtt - rozszerzony format o nowe pola
        CMD_RECEIVE_INCOMING_CALLS = 0x13,      // 19 odczyt odebranych połączeń
        CMD_DELETE_READ_INCOMING_CALLS = 0x14,      // 20 kasowanie odczytanych połączeń
        CMD_RUN_USSD_CODE = 0x15,      // 21 run ussd request: CMD (1), {USSD code buffer - max 16 bytes} 
        CMD_RECEIVE_UNREAD_SMS = 0x16,      // 22 odczyt odebranych wiadomości sms
        CMD_DELETE_UNREAD_SMS = 0x17,      // 23 kasowanie odczytanych wiadomości sms
        CMD_RECEIVE_READ_SMS = 0x18,      // 24 odczyt odebranych wiadomości sms
        CMD_DELETE_READ_SMS = 0x19,      // 25 kasowanie odczytanych wiadomości sms
        CMD_SEND_SMS = 0x20,      // 32 wysyłanie sms
        CMD_CLEAR_SMS_STORAGE_MEM = 0x21,      // 33 czysci pamiec wiadomosci sms
        CMD_SET_MODEM_CONFIG = 0x22,      // 34 konfiguracja podania pinu do modemu
        CMD_TCP_CONNECT = 0x30,      // 48 tcp-connect do CToA
        CMD_TCP_DISCONNECT = 0x31,      // 49 tcp-disconnect od centrali
        CMD_TCP_SEND = 0x32,      // 50 tcp-send do CToA
        CMD_TCP_READ = 0x33,      // 51 tcp-read od CToA
        CMD_TCP_CLEAR_RX_BUFF = 0x34,      // 52 tcp-clear-rx-buff, flush od CToA
        CMD_UDP_BIND = 0x35,      // 53 udp-bind 
        /// <summary>
        /// UDP_UNBIND is 0x40 although it is declared between 0x35 and 0x36, so declaration order
        /// does not match numeric order.
        /// </summary>
        CMD_UDP_UNBIND = 0x40,      // 64 udp-unbind
        CMD_UDP_SEND = 0x36,      // 54 udp-send do CToA
        CMD_UDP_READ = 0x37,      // 55 udp-read od CToA
        CMD_UDP_CLEAR_RX_BUFF = 0x38,      // 56 udp-clear-rx-buff, flush od CToA
        CMD_DNS_LOOKUP = 0x39,      // 57 DNS-LOOKUP
        CMD_SET_HOSTNAMES = 0x50,      // 80 ustawianie nazwy urzadzeń - hostów; justification LEFT
        CMD_GET_WIRELESS_NETWORK_ERROR_CODE = 0x51,      // 81 pobieranie kodow bledow wifi
        CMD_IP_CONFIG = 0x52,      // 82 konfiguracja ip
        /// <summary>
        /// 0x53, decimal 83.
        /// </summary>
        CMD_INTERFACE_POWER_CTRL = 0x53,//kontrola zasilania Wlan/GSM
        /// <summary>
        /// 0x70, decimal 112.
        /// </summary>
        CMD_MODEM_RESTART = 0x70,//restart modemu GSM
        /// <summary>
        /// 0x71, decimal 113.
        /// </summary>
        CMD_SOFTWARE_VERSION = 0x71 // odczyt wersji oprogramowania z noda
    }
}
