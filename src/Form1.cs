using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace RusByPellaTia
{
    public partial class Form1 : Form
    {
        public int STATUS_INSTALL_RUS; //НОМЕР НАЖАТОЙ КНОПКИ СКАЧИВАНИЯ (1-3)
        public int STATUS_COUNTRY; //РЕЖИМ (1 - ЧЕРЕЗ ПРОКСИ)
        public int PROXY_MIN_LENGTH; //ИНДЕКС ТЕКУЩЕГО ПРОКСИ
        public int PROXY_MAX_LENGTH; //ИНДЕКС ПОСЛЕДНЕГО ПРОКСИ
        public string HTTP_REQUEST_DOWNLOAD_YANDEX; //ЗАПРОС К API ЯНДЕКС ДИСКА
        public string LINK_PUBLIC_ZIP_YANDEX; //ПУБЛИЧНАЯ ССЫЛКА НА АРХИВ
        public string HTTP_RESPONSE_ZIP_YANDEX_API; //ОТВЕТ API
        public string LINK_PUBLIC_ZIP_YANDEX_API; //ПРЯМАЯ ССЫЛКА НА АРХИВ
        public string HTTP_LINK_PROXY; //СТРАНИЦА СО СПИСКОМ ПРОКСИ
        public string PROXY_SOLID; //ТЕКУЩИЙ ПРОКСИ
        public string PROXY_MAX_LAST; //ПОСЛЕДНИЙ ПРОКСИ СПИСКА
        public string[] ProxySolidMass; //СПИСОК ПРОКСИ

        public Form1()
        {
            InitializeComponent();
            this.HTTP_REQUEST_DOWNLOAD_YANDEX = ConfigurationManager.AppSettings["HTTP_REQUEST_DOWNLOAD_YANDEX"]; //НАСТРОЙКИ (App.config)
            this.LINK_PUBLIC_ZIP_YANDEX = ConfigurationManager.AppSettings["LINK_PUBLIC_ZIP_YANDEX"];
            this.HTTP_LINK_PROXY = ConfigurationManager.AppSettings["HTTP_LINK_PROXY"];
            this.STATUS_COUNTRY = int.Parse(ConfigurationManager.AppSettings["STATUS_COUNTRY"]);
        }

        private void DownloadBtn_Click(object sender, EventArgs e) //СКАЧИВАНИЕ РУСИФИКАТОРА (НАЖАТА КНОПКА #1)
        {
            this.textBoxLOG.AppendText(Environment.NewLine + Environment.NewLine + " === СКАЧИВАНИЕ РУСИФИКАТОРА ==="); //ВЫВОД (>)
            Console.WriteLine("=== СКАЧИВАНИЕ РУСИФИКАТОРА (нажата кнопка #1) ===");
            // STATUS_INSTALL_RUS records which of the three buttons started the download. It is
            // set before the worker thread starts so the value is in place when the thread reads
            // it.
            this.STATUS_INSTALL_RUS = 1; //СТАТУС СКАЧИВАНИЯ (КНОПКА #1)
            // Every download, settings and file-management control is disabled before the worker
            // starts, so no second request chain or conflicting file action can begin while this
            // one runs.
            this.checkingBtn.Enabled = false; //КНОПКА "ПРОВЕРКА ФАЙЛОВ" - ОТКЛЮЧЕНО
            this.downloadBtn.Enabled = false; //КНОПКА (#1) - ОТКЛЮЧЕНО
            this.downloadBtn2.Enabled = false; //КНОПКА (#2) - ОТКЛЮЧЕНО
            this.downloadBtn3.Enabled = false; //КНОПКА (#3) - ОТКЛЮЧЕНО
            this.downloadAppBtn.Enabled = false; //КНОПКА "СКАЧАТЬ СВОЙ РУСИФИКАТОР" - ОТКЛЮЧЕНО
            this.LWAIT.Visible = true; //ЗАГРУЗКА... - ВКЛЮЧЕНО
            this.забекапитьФайлыToolStripMenuItem.Enabled = false; //ПУНКТ C ФАЙЛАМИ АРХИВИРИОВАТЬ - ОТКЛЮЧЕНО
            this.восстановитьФайлыToolStripMenuItem.Enabled = false; //ПУНКТ C ФАЙЛАМИ ВОССТАНОВИТЬ - ОТКЛЮЧЕНО
            this.установитьРусификаторВручнуюToolStripMenuItem.Enabled = false; //ОТКРЫТИЕ ДИРЕКТОРИИ АВТОМАТИЧЕСКОЙ УСТАНОВКИ - ОТКЛЮЧЕНО
            this.полностьюОчиститьНастройкиToolStripMenuItem.Enabled = false; //ПУНКТ ЧИСТКИ НАСТРОЕК - ОТКЛЮЧЕНО
            this.очиститьИнформациюОбУстановленномРусификатореToolStripMenuItem.Enabled = false; //ПУНКТ ОЧИСТКИ ИНФОРМАЦИИ ОБ УСТАНОВЛЕННОМ РУС - ОТКЛЮЧЕНО
            this.установитьНовыйПутьДоИгрыToolStripMenuItem.Enabled = false; //ПУНКТА УСТАНОВКИ ПУТИ ДО ИГРЫ - ОТКЛЮЧЕНО
            // The link request runs on a separate thread so the network wait does not freeze the
            // form.
            Thread th1 = new Thread(this.CheckUpdateRAR); // ИНИЦИАЛИЗАЦИЯ ДЛЯ (ПОТОК) - #1
            th1.Start(); //ЗАПУСК ПОТОКА
            // This line is appended after Start, so worker log lines may appear before it.
            this.textBoxLOG.AppendText(Environment.NewLine + " > Запускаю поток..."); //ВЫВОД (>)
            Console.WriteLine("Запускаем поток *Преобразовываем ссылку скачивания русификатора*");
        }

        private void DownloadBtn2_Click(object sender, EventArgs e) //СКАЧИВАНИЕ РУСИФИКАТОРА (НАЖАТА КНОПКА #2)
        {
            this.textBoxLOG.AppendText(Environment.NewLine + Environment.NewLine + " === СКАЧИВАНИЕ РУСИФИКАТОРА ==="); //ВЫВОД (>)
            Console.WriteLine("=== СКАЧИВАНИЕ РУСИФИКАТОРА (нажата кнопка #2) ===");
            // Same flow as button #1; only the status value 2 differs.
            this.STATUS_INSTALL_RUS = 2; //СТАТУС СКАЧИВАНИЯ (КНОПКА #2)
            this.checkingBtn.Enabled = false; //КНОПКА "ПРОВЕРКА ФАЙЛОВ" - ОТКЛЮЧЕНО
            this.downloadBtn.Enabled = false; //КНОПКА (#1) - ОТКЛЮЧЕНО
            this.downloadBtn2.Enabled = false; //КНОПКА (#2) - ОТКЛЮЧЕНО
            this.downloadBtn3.Enabled = false; //КНОПКА (#3) - ОТКЛЮЧЕНО
            this.downloadAppBtn.Enabled = false; //КНОПКА "СКАЧАТЬ СВОЙ РУСИФИКАТОР" - ОТКЛЮЧЕНО
            this.LWAIT.Visible = true; //ЗАГРУЗКА... - ВКЛЮЧЕНО
            this.забекапитьФайлыToolStripMenuItem.Enabled = false; //ПУНКТ C ФАЙЛАМИ АРХИВИРИОВАТЬ - ОТКЛЮЧЕНО
            this.восстановитьФайлыToolStripMenuItem.Enabled = false; //ПУНКТ C ФАЙЛАМИ ВОССТАНОВИТЬ - ОТКЛЮЧЕНО
            this.установитьРусификаторВручнуюToolStripMenuItem.Enabled = false; //ОТКРЫТИЕ ДИРЕКТОРИИ АВТОМАТИЧЕСКОЙ УСТАНОВКИ - ОТКЛЮЧЕНО
            this.полностьюОчиститьНастройкиToolStripMenuItem.Enabled = false; //ПУНКТ ЧИСТКИ НАСТРОЕК - ОТКЛЮЧЕНО
            this.очиститьИнформациюОбУстановленномРусификатореToolStripMenuItem.Enabled = false; //ПУНКТ ОЧИСТКИ ИНФОРМАЦИИ ОБ УСТАНОВЛЕННОМ РУС - ОТКЛЮЧЕНО
            this.установитьНовыйПутьДоИгрыToolStripMenuItem.Enabled = false; //ПУНКТА УСТАНОВКИ ПУТИ ДО ИГРЫ - ОТКЛЮЧЕНО
            Thread th1 = new Thread(this.CheckUpdateRAR); // ИНИЦИАЛИЗАЦИЯ ДЛЯ (ПОТОК) - #1
            th1.Start(); //ЗАПУСК ПОТОКА
            this.textBoxLOG.AppendText(Environment.NewLine + " > Запускаю поток..."); //ВЫВОД (>)
            Console.WriteLine("Запускаем поток *Преобразовываем ссылку скачивания русификатора*");
        }

        private void DownloadBtn3_Click(object sender, EventArgs e) //СКАЧИВАНИЕ РУСИФИКАТОРА (НАЖАТА КНОПКА #3)
        {
            this.textBoxLOG.AppendText(Environment.NewLine + Environment.NewLine + " === СКАЧИВАНИЕ РУСИФИКАТОРА ==="); //ВЫВОД (>)
            Console.WriteLine("=== СКАЧИВАНИЕ РУСИФИКАТОРА (нажата кнопка #3) ===");
            // Same flow as button #1; only the status value 3 differs.
            this.STATUS_INSTALL_RUS = 3; //СТАТУС СКАЧИВАНИЯ (КНОПКА #3)
            this.checkingBtn.Enabled = false; //КНОПКА "ПРОВЕРКА ФАЙЛОВ" - ОТКЛЮЧЕНО
            this.downloadBtn.Enabled = false; //КНОПКА (#1) - ОТКЛЮЧЕНО
            this.downloadBtn2.Enabled = false; //КНОПКА (#2) - ОТКЛЮЧЕНО
            this.downloadBtn3.Enabled = false; //КНОПКА (#3) - ОТКЛЮЧЕНО
            this.downloadAppBtn.Enabled = false; //КНОПКА "СКАЧАТЬ СВОЙ РУСИФИКАТОР" - ОТКЛЮЧЕНО
            this.LWAIT.Visible = true; //ЗАГРУЗКА... - ВКЛЮЧЕНО
            this.забекапитьФайлыToolStripMenuItem.Enabled = false; //ПУНКТ C ФАЙЛАМИ АРХИВИРИОВАТЬ - ОТКЛЮЧЕНО
            this.восстановитьФайлыToolStripMenuItem.Enabled = false; //ПУНКТ C ФАЙЛАМИ ВОССТАНОВИТЬ - ОТКЛЮЧЕНО
            this.установитьРусификаторВручнуюToolStripMenuItem.Enabled = false; //ОТКРЫТИЕ ДИРЕКТОРИИ АВТОМАТИЧЕСКОЙ УСТАНОВКИ - ОТКЛЮЧЕНО
            this.полностьюОчиститьНастройкиToolStripMenuItem.Enabled = false; //ПУНКТ ЧИСТКИ НАСТРОЕК - ОТКЛЮЧЕНО
            this.очиститьИнформациюОбУстановленномРусификатореToolStripMenuItem.Enabled = false; //ПУНКТ ОЧИСТКИ ИНФОРМАЦИИ ОБ УСТАНОВЛЕННОМ РУС - ОТКЛЮЧЕНО
            this.установитьНовыйПутьДоИгрыToolStripMenuItem.Enabled = false; //ПУНКТА УСТАНОВКИ ПУТИ ДО ИГРЫ - ОТКЛЮЧЕНО
            Thread th1 = new Thread(this.CheckUpdateRAR); // ИНИЦИАЛИЗАЦИЯ ДЛЯ (ПОТОК) - #1
            th1.Start(); //ЗАПУСК ПОТОКА
            this.textBoxLOG.AppendText(Environment.NewLine + " > Запускаю поток..."); //ВЫВОД (>)
            Console.WriteLine("Запускаем поток *Преобразовываем ссылку скачивания русификатора*");
        }

        /// <summary>
        /// This requests a direct link for the public archive. On success it passes the reply on
        /// for parsing. On some network failures it retries through the next proxy on a new thread.
        /// </summary>
        public void CheckUpdateRAR() //ПРЕОБРАЗОВЫВАЕМ ССЫЛКУ СКАЧИВАНИЯ РУССИФИКАТОРА
        {
            try
            {
                // This method runs off the UI thread, so every log write goes through Invoke to
                // reach textBoxLOG on its owning thread.
                this.textBoxLOG.Invoke((Action) (() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Отправляю запрос..."); })); //ВЫВОД (>)
                WebRequest myWebRequest = WebRequest.Create(this.HTTP_REQUEST_DOWNLOAD_YANDEX + this.LINK_PUBLIC_ZIP_YANDEX);
                if (this.STATUS_COUNTRY == 1)
                {
                    // The proxy is applied only in the STATUS_COUNTRY == 1 mode. PROXY_SOLID holds
                    // the entry picked by the rotation in the catch block below.
                    myWebRequest.Proxy = new WebProxy(PROXY_SOLID);
                }
                Console.WriteLine("[*Преобразовываем ссылку скачивания русификатора*] - Отправляем запрос...");
                // Only the first line of the response is kept. The parser in GetLinkRARYANDEX
                // expects the href field to be on that line.
                StreamReader streamReader = new StreamReader(myWebRequest.GetResponse().GetResponseStream());
                this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Получаю ответ..."); })); //ВЫВОД (>)
                this.HTTP_RESPONSE_ZIP_YANDEX_API = streamReader.ReadLine();
                streamReader.Close(); //ЗАКРЫТИЕ ОТВЕТА (СОЕДИНЕНИЕ ВОЗВРАЩАЕТСЯ В ПУЛ)
                Console.WriteLine("[*Преобразовываем ссылку скачивания русификатора*] - Получаем ответ...");
                // This call runs synchronously on this worker thread, only after the response has
                // been read successfully.
                GetLinkRARYANDEX(); //ПЕРЕЙТИ К МЕТОДУ "Г.С.К."
            }
            catch (WebException ex)
            {
                // The status is copied into a local so the Invoke lambdas below capture the value
                // rather than the exception.
                WebExceptionStatus status = ex.Status;

                if (ex.Status == WebExceptionStatus.CacheEntryNotFound)
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                }
                if (ex.Status == WebExceptionStatus.ConnectFailure)
                {
                    // ConnectFailure, ProtocolError and SecureChannelFailure are the only statuses
                    // that trigger proxy rotation, and only when STATUS_COUNTRY is 1. A status that
                    // starts no retry and no error dialog puts the form back after its log line.
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                    if (this.STATUS_COUNTRY == 1)
                    {
                        this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Защита в 5 секунд (proxy)... "); })); //ВЫВОД (>)
                        // This sleeps the worker thread, not the UI thread, so the window still
                        // repaints during the 5000 ms pause before the next proxy.
                        Thread.Sleep(5000);//5000 MLS - 5 секунд
                        // When the current proxy equals PROXY_MAX_LAST, the list is treated as
                        // used up and refetched right away, without advancing the index.
                        if (this.PROXY_SOLID == PROXY_MAX_LAST)
                        {
                            this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Отправляю запрос..."); })); //ВЫВОД (>)
                            PROXY_MIN_LENGTH = 1;
                            this.webBrowser2.Invoke((Action)(() => { this.webBrowser2.Navigate(HTTP_LINK_PROXY); })); //ПЕРЕЙТИ К МЕТОДУ "webBrowser2_DocumentCompleted" (В ПОТОКЕ ФОРМЫ)
                        }
                        else
                        {
                            PROXY_MIN_LENGTH++;
                            // Once every index up to PROXY_MAX_LENGTH has been tried, the counter
                            // resets to 1 and a fresh proxy list is requested through webBrowser2
                            // instead of retrying here; the retry chain continues from its
                            // DocumentCompleted handler.
                            if (PROXY_MIN_LENGTH > PROXY_MAX_LENGTH)
                            {
                                this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Отправляю запрос..."); })); //ВЫВОД (>)
                                PROXY_MIN_LENGTH = 1;
                                this.webBrowser2.Invoke((Action)(() => { this.webBrowser2.Navigate(HTTP_LINK_PROXY); })); //ПЕРЕЙТИ К МЕТОДУ "webBrowser2_DocumentCompleted" (В ПОТОКЕ ФОРМЫ)
                            }
                            else
                            {
                                this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Получаю прокси... "); })); //ВЫВОД (>)
                                // Indices start at 1 after every reset, so the element at index 0
                                // of ProxySolidMass is never picked by this rotation; the highest
                                // index used is PROXY_MAX_LENGTH.
                                PROXY_SOLID = ProxySolidMass[PROXY_MIN_LENGTH];
                                // Each retry runs on a new thread, and this thread ends once the
                                // catch block finishes. Only one attempt is active at a time, but
                                // the chain has no attempt limit beyond the rotation and refetch
                                // logic.
                                Thread th11 = new Thread(this.CheckUpdateRAR); // ИНИЦИАЛИЗАЦИЯ ДЛЯ (ПОТОК) - #1
                                th11.Start(); //ЗАПУСК ПОТОКА
                                Console.WriteLine("Запускаем поток *Преобразовываем ссылку скачивания русификатора*");
                            }
                        }
                    }
                }
                if (ex.Status == WebExceptionStatus.ConnectionClosed)
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                }
                if (ex.Status == WebExceptionStatus.KeepAliveFailure)
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                }
                if (ex.Status == WebExceptionStatus.MessageLengthLimitExceeded)
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                }
                if (ex.Status == WebExceptionStatus.NameResolutionFailure)
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                }
                if (ex.Status == WebExceptionStatus.Pending)
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                }
                if (ex.Status == WebExceptionStatus.PipelineFailure)
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                }
                if (ex.Status == WebExceptionStatus.ProtocolError) //Для получения ответа сервера был получен ответ, который не является ответом на успешный запрос.
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                    if (this.STATUS_COUNTRY == 1)
                    {
                        this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Защита в 5 секунд (proxy)... "); })); //ВЫВОД (>)
                        Thread.Sleep(5000);//5000 MLS - 5 секунд
                        if (this.PROXY_SOLID == PROXY_MAX_LAST)
                        {
                            this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Отправляю запрос..."); })); //ВЫВОД (>)
                            PROXY_MIN_LENGTH = 1;
                            this.webBrowser2.Invoke((Action)(() => { this.webBrowser2.Navigate(HTTP_LINK_PROXY); })); //ПЕРЕЙТИ К МЕТОДУ "webBrowser2_DocumentCompleted" (В ПОТОКЕ ФОРМЫ)
                        }
                        else
                        {
                            PROXY_MIN_LENGTH++;
                            if (PROXY_MIN_LENGTH > PROXY_MAX_LENGTH)
                            {
                                this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Отправляю запрос..."); })); //ВЫВОД (>)
                                PROXY_MIN_LENGTH = 1;
                                this.webBrowser2.Invoke((Action)(() => { this.webBrowser2.Navigate(HTTP_LINK_PROXY); })); //ПЕРЕЙТИ К МЕТОДУ "webBrowser2_DocumentCompleted" (В ПОТОКЕ ФОРМЫ)
                            }
                            else
                            {
                                this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Получаю прокси... "); })); //ВЫВОД (>)
                                PROXY_SOLID = ProxySolidMass[PROXY_MIN_LENGTH];
                                Thread th12 = new Thread(this.CheckUpdateRAR); // ИНИЦИАЛИЗАЦИЯ ДЛЯ (ПОТОК) - #1
                                th12.Start(); //ЗАПУСК ПОТОКА
                                Console.WriteLine("Запускаем поток *Преобразовываем ссылку скачивания русификатора*");
                            }
                        }
                    }
                    else
                    {
                        // A ProtocolError without the proxy mode is the only status that shows the
                        // stage-1 error dialog.
                        DialogInfoERROR_Stage_1(); //СООБЩЕНИЕ ОБ ОШИБКЕ
                    }
                }
                if (ex.Status == WebExceptionStatus.ProxyNameResolutionFailure)
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                }
                if (ex.Status == WebExceptionStatus.ReceiveFailure)
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                }
                if (ex.Status == WebExceptionStatus.RequestCanceled) //webrequest был отменен. Класс WebRequest отменил этот запрос без дополнительной возможной причины.
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                }
                if (ex.Status == WebExceptionStatus.RequestProhibitedByCachePolicy) //Запрос не мог быть выполнен, поскольку эта конкретная политика кэша не позволяет выполнять запрос.
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                }
                if (ex.Status == WebExceptionStatus.RequestProhibitedByProxy) //Этот запрос не мог быть выполнен, поскольку прокси-сервер настроен на отказ выполнять запрос.
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                }
                if (ex.Status == WebExceptionStatus.SecureChannelFailure) //Обработка SSL/TLS была прервана, например, потому что был получен недействительный сертификат SSL или аутентификация на основе сертификата клиента не удалась.
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                    if (this.STATUS_COUNTRY == 1)
                    {
                        this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Защита в 5 секунд (proxy)... "); })); //ВЫВОД (>)
                        Thread.Sleep(5000);//5000 MLS - 5 секунд
                        if (this.PROXY_SOLID == PROXY_MAX_LAST)
                        {
                            this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Отправляю запрос..."); })); //ВЫВОД (>)
                            PROXY_MIN_LENGTH = 1;
                            this.webBrowser2.Invoke((Action)(() => { this.webBrowser2.Navigate(HTTP_LINK_PROXY); })); //ПЕРЕЙТИ К МЕТОДУ "webBrowser2_DocumentCompleted" (В ПОТОКЕ ФОРМЫ)
                        }
                        else
                        {
                            PROXY_MIN_LENGTH++;
                            if (PROXY_MIN_LENGTH > PROXY_MAX_LENGTH)
                            {
                                this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Отправляю запрос..."); })); //ВЫВОД (>)
                                PROXY_MIN_LENGTH = 1;
                                this.webBrowser2.Invoke((Action)(() => { this.webBrowser2.Navigate(HTTP_LINK_PROXY); })); //ПЕРЕЙТИ К МЕТОДУ "webBrowser2_DocumentCompleted" (В ПОТОКЕ ФОРМЫ)
                            }
                            else
                            {
                                this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Получаю прокси... "); })); //ВЫВОД (>)
                                PROXY_SOLID = ProxySolidMass[PROXY_MIN_LENGTH];
                                Thread th13 = new Thread(this.CheckUpdateRAR); // ИНИЦИАЛИЗАЦИЯ ДЛЯ (ПОТОК) - #1
                                th13.Start(); //ЗАПУСК ПОТОКА
                                Console.WriteLine("Запускаем поток *Преобразовываем ссылку скачивания русификатора*");
                            }
                        }
                    }
                }
                if (ex.Status == WebExceptionStatus.SendFailure)
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                }
                if (ex.Status == WebExceptionStatus.ServerProtocolViolation) //Ответ сервером не является действительным ответом HTTP.
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                }
                if (ex.Status == WebExceptionStatus.Success)
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                }
                if (ex.Status == WebExceptionStatus.Timeout)
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                }
                if (ex.Status == WebExceptionStatus.TrustFailure)
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                }
                if (ex.Status == WebExceptionStatus.UnknownError) //Произошла неизвестная ошибка.
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                }

                if (status != WebExceptionStatus.ProtocolError && !(this.STATUS_COUNTRY == 1 && (status == WebExceptionStatus.ConnectFailure || status == WebExceptionStatus.SecureChannelFailure))) //ПОВТОРА НЕТ
                {
                    this.textBoxLOG.Invoke((Action)(() => { this.EnableControls(); })); //ВКЛЮЧЕНИЕ ЭЛЕМЕНТОВ
                }
             }
        }

        /// <summary>
        /// This extracts the direct archive link from the API reply saved in
        /// HTTP_RESPONSE_ZIP_YANDEX_API and starts the download thread.
        /// </summary>
        public void GetLinkRARYANDEX() //Г.С.К.
        {
            Console.WriteLine("[*Преобразовываем ссылку скачивания русификатора*] - Преобразуем ссылку");
            this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Преобразую ссылку..."); })); //ВЫВОД (>)
            // The lazy group captures the text between "href":" and the next ","method", for
            // example {"href":"X","method":"GET"} gives X.
            Regex regex = new Regex("\"href\":\"(.*?)\",\"method\"");
            // Every match overwrites the field, so the last "href" in the line wins. An empty reply
            // or one without a match shows the stage-1 error dialog and starts no download.
            if (this.HTTP_RESPONSE_ZIP_YANDEX_API == null || !regex.IsMatch(this.HTTP_RESPONSE_ZIP_YANDEX_API)) //ССЫЛКА НЕ ПОЛУЧЕНА
            {
                DialogInfoERROR_Stage_1(); //СООБЩЕНИЕ ОБ ОШИБКЕ
                return;
            }
            for (Match match = regex.Match(this.HTTP_RESPONSE_ZIP_YANDEX_API); match.Success; match = match.NextMatch())
            {
                Console.WriteLine(match.Groups[1].Value);
                this.LINK_PUBLIC_ZIP_YANDEX_API = match.Groups[1].Value;
            }
            Console.WriteLine("[*Преобразовываем ссылку скачивания русификатора*] - Готовая ссылка: " + LINK_PUBLIC_ZIP_YANDEX_API);
            // The download runs on its own thread, so this method returns without waiting for it.
            Thread th = new Thread(this.DownloadUpdateRar);  // ИНИЦИАЛИЗАЦИЯ ДЛЯ (ПОТОК) - #2
            th.Start(); //ЗАПУСК ПОТОКА
            this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Запускаю поток...."); })); //ВЫВОД (>)
            Console.WriteLine("Запускаем поток *Скачивание русификатора*");
        }

        /// <summary>
        /// This downloads the archive at LINK_PUBLIC_ZIP_YANDEX_API into the program's folder,
        /// under the number of the button that started it, and then puts the form back.
        /// </summary>
        public void DownloadUpdateRar() //СКАЧИВАНИЕ РУСИФИКАТОРА
        {
            try
            {
                this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Скачиваю русификатор..."); })); //ВЫВОД (>)
                Console.WriteLine("[*Скачивание русификатора*] - Скачиваем русификатор...");
                string PATH_RAR = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RUS_" + this.STATUS_INSTALL_RUS + ".rar");
                WebClient webClient = new WebClient();
                if (this.STATUS_COUNTRY == 1)
                {
                    webClient.Proxy = new WebProxy(PROXY_SOLID);
                }
                webClient.DownloadFile(this.LINK_PUBLIC_ZIP_YANDEX_API, PATH_RAR);
                this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Русификатор скачан: " + PATH_RAR); })); //ВЫВОД (>)
                Console.WriteLine("[*Скачивание русификатора*] - Русификатор скачан: " + PATH_RAR);
            }
            catch (WebException ex)
            {
                WebExceptionStatus status = ex.Status;
                this.textBoxLOG.Invoke((Action)(() => { this.textBoxLOG.AppendText(Environment.NewLine + " > Ошибка - " + status); })); //ВЫВОД (>)
                Console.WriteLine("[*Скачивание русификатора*] - Ошибка - " + status);
            }
            this.textBoxLOG.Invoke((Action)(() => { this.EnableControls(); })); //ВКЛЮЧЕНИЕ ЭЛЕМЕНТОВ
        }

        public void DialogInfoERROR_Stage_1() //СООБЩЕНИЕ ОБ ОШИБКЕ
        {
            Console.WriteLine("[*Преобразовываем ссылку скачивания русификатора*] - Ошибка: ссылка не получена");
            this.textBoxLOG.Invoke((Action)(() =>
            {
                MessageBox.Show(this, "Не удалось получить ссылку на скачивание русификатора.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.EnableControls(); //ВКЛЮЧЕНИЕ ЭЛЕМЕНТОВ
            }));
        }

        /// <summary>
        /// This enables again every control that a download click disabled and hides LWAIT. It runs
        /// on the UI thread.
        /// </summary>
        private void EnableControls() //ВКЛЮЧЕНИЕ ЭЛЕМЕНТОВ
        {
            this.checkingBtn.Enabled = true; //КНОПКА "ПРОВЕРКА ФАЙЛОВ" - ВКЛЮЧЕНО
            this.downloadBtn.Enabled = true; //КНОПКА (#1) - ВКЛЮЧЕНО
            this.downloadBtn2.Enabled = true; //КНОПКА (#2) - ВКЛЮЧЕНО
            this.downloadBtn3.Enabled = true; //КНОПКА (#3) - ВКЛЮЧЕНО
            this.downloadAppBtn.Enabled = true; //КНОПКА "СКАЧАТЬ СВОЙ РУСИФИКАТОР" - ВКЛЮЧЕНО
            this.LWAIT.Visible = false; //ЗАГРУЗКА... - ОТКЛЮЧЕНО
            this.забекапитьФайлыToolStripMenuItem.Enabled = true; //ПУНКТ C ФАЙЛАМИ АРХИВИРИОВАТЬ - ВКЛЮЧЕНО
            this.восстановитьФайлыToolStripMenuItem.Enabled = true; //ПУНКТ C ФАЙЛАМИ ВОССТАНОВИТЬ - ВКЛЮЧЕНО
            this.установитьРусификаторВручнуюToolStripMenuItem.Enabled = true; //ОТКРЫТИЕ ДИРЕКТОРИИ АВТОМАТИЧЕСКОЙ УСТАНОВКИ - ВКЛЮЧЕНО
            this.полностьюОчиститьНастройкиToolStripMenuItem.Enabled = true; //ПУНКТ ЧИСТКИ НАСТРОЕК - ВКЛЮЧЕНО
            this.очиститьИнформациюОбУстановленномРусификатореToolStripMenuItem.Enabled = true; //ПУНКТ ОЧИСТКИ ИНФОРМАЦИИ ОБ УСТАНОВЛЕННОМ РУС - ВКЛЮЧЕНО
            this.установитьНовыйПутьДоИгрыToolStripMenuItem.Enabled = true; //ПУНКТА УСТАНОВКИ ПУТИ ДО ИГРЫ - ВКЛЮЧЕНО
        }

        /// <summary>
        /// This takes every address:port of the page that webBrowser2 loaded into ProxySolidMass
        /// from index 1 on, picks the proxy at PROXY_MIN_LENGTH and requests the link again. A page
        /// with no address:port shows the stage-1 error dialog instead.
        /// </summary>
        private void webBrowser2_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) //СПИСОК ПРОКСИ ПОЛУЧЕН
        {
            MatchCollection matches = Regex.Matches(this.webBrowser2.DocumentText, @"\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}:\d{1,5}");
            if (matches.Count == 0) //ПРОКСИ НЕ ПОЛУЧЕНЫ
            {
                DialogInfoERROR_Stage_1(); //СООБЩЕНИЕ ОБ ОШИБКЕ
                return;
            }
            this.ProxySolidMass = new string[matches.Count + 1]; //ИНДЕКС 0 НЕ ИСПОЛЬЗУЕТСЯ
            for (int i = 0; i < matches.Count; i++)
            {
                this.ProxySolidMass[i + 1] = matches[i].Value;
            }
            this.PROXY_MAX_LENGTH = matches.Count;
            this.PROXY_MAX_LAST = this.ProxySolidMass[this.PROXY_MAX_LENGTH];
            this.PROXY_SOLID = this.ProxySolidMass[this.PROXY_MIN_LENGTH];
            this.textBoxLOG.AppendText(Environment.NewLine + " > Получено прокси: " + this.PROXY_MAX_LENGTH); //ВЫВОД (>)
            Console.WriteLine("[*Список прокси*] - Получено прокси: " + this.PROXY_MAX_LENGTH);
            Thread th14 = new Thread(this.CheckUpdateRAR); // ИНИЦИАЛИЗАЦИЯ ДЛЯ (ПОТОК) - #1
            th14.Start(); //ЗАПУСК ПОТОКА
            Console.WriteLine("Запускаем поток *Преобразовываем ссылку скачивания русификатора*");
        }
    }
}
