/*
 * Prepares a per-user data folder under the Personal special folder and fills it with a default
 * settings record, five empty data files and two subfolders. CreateFolder is the only entry point.
 * It first builds the directory tree and creates any missing data file without touching files that
 * already exist. It then rewrites a README and nine semicolon-joined language text files in the
 * Languages subfolder, outside any condition. That rewrite needs the Languages directory to exist,
 * so it must run after the creation block. Since data files are only created when absent, calling
 * CreateFolder again keeps stored records while replacing the bundled texts.
 */
using System;
using System.IO;

namespace Filamenteros
{
    /// <summary>
    /// Holds no fields, so every call to its one method starts from scratch and any instance
    /// behaves the same as any other.
    /// </summary>
    class FolderInitialize
    {
        /// <summary>
        /// Works in a fixed order: directories, then settings, then empty data files, then the
        /// README and language texts. Nothing here catches exceptions, so an IO failure such as a
        /// denied write or a full disk propagates from the System.IO call that hit it. A failure
        /// partway through leaves the earlier files on disk and the later ones missing or stale.
        /// </summary>
        public void CreateFolder()
        {
            // SpecialFolder.Personal resolves to the user's Documents folder on Windows and to the
            // home directory on Unix-like systems under .NET Core, so the app folder's location
            // differs by platform.
            string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Root of every path built below; each subfolder and file in this method hangs off
            // this value.
            string path = Path.Combine(documentsPath, "FilamenterosApp");
            if (!File.Exists(Path.Combine(documentsPath, "FilamenterosApp")))
            {
                // Directory.CreateDirectory does nothing for a directory that already exists and
                // creates any missing parents, so this call and the next two do not fail when the
                // folders are already present.
                Directory.CreateDirectory(Path.Combine(documentsPath, "FilamenterosApp"));
                // Created empty here; nothing in this method writes into Exports.
                Directory.CreateDirectory(Path.Combine(path, "Exports"));
                // Must exist before the language files are written further down, because
                // StreamWriter does not create missing directories and would throw
                // DirectoryNotFoundException.
                Directory.CreateDirectory(Path.Combine(path, "Languages"));
                // These per-file existence checks protect saved settings and records. StreamWriter
                // and File.Create both truncate a file that already exists, so without the checks
                // every call would wipe the user's data.
                if (!File.Exists(Path.Combine(path, "userSettings.txt")))
                {
                    // StreamWriter(string) writes UTF-8. The using block disposes the writer,
                    // which flushes the buffered text to disk; without disposal the file could be
                    // left empty.
                    using (StreamWriter sw = new StreamWriter(Path.Combine(path, "userSettings.txt")))
                    {
                        // Default settings are written as a one-element array with single-quoted
                        // keys and values and no trailing newline. The kWh price is the string
                        // '0,12', with a comma as the decimal separator; currency and language are
                        // stored as numeric strings.
                        sw.Write("[{'kwhPrice':'0,12','currency':'7','language':'1'}]");
                    }
                }
                // Data files start with zero length, so a fresh setup has files that exist but
                // hold no records.
                if (!File.Exists(Path.Combine(path, "dataSpools.txt")))
                {
                    // File.Create returns an open FileStream. Disposing it at once releases the
                    // handle, so later reads or writes of this file are not blocked by the
                    // exclusive share mode it was opened with.
                    File.Create(Path.Combine(path, "dataSpools.txt")).Dispose();
                }
                // Each check is independent of the others. If only some data files were deleted,
                // only those are recreated empty and the rest keep their contents.
                if (!File.Exists(Path.Combine(path, "dataModels.txt")))
                {
                    File.Create(Path.Combine(path, "dataModels.txt")).Dispose();
                }
                if (!File.Exists(Path.Combine(path, "dataInventory.txt")))
                {
                    File.Create(Path.Combine(path, "dataInventory.txt")).Dispose();
                }
                // The name written to disk is exactly this string, 'dataMaintanance.txt'. Any
                // lookup of the file has to match that spelling character for character.
                if (!File.Exists(Path.Combine(path, "dataMaintanance.txt")))
                {
                    File.Create(Path.Combine(path, "dataMaintanance.txt")).Dispose();
                }
                if (!File.Exists(Path.Combine(path, "dataSelling.txt")))
                {
                    File.Create(Path.Combine(path, "dataSelling.txt")).Dispose();
                }
            }
            // Runs outside the creation block, so the README is rewritten on every call. The
            // StreamWriter truncates any existing copy, which discards edits made to it by hand.
            using (StreamWriter sw = new StreamWriter(Path.Combine(path, "README.txt")))
            {
                sw.WriteLine("Copyrighted by BradaTia");
                sw.WriteLine("Tips:");
                // The two tips set an order for entering data: spools before models, and models
                // before sold items.
                sw.WriteLine("1. If you want to create a model, you must create the spool first.");
                sw.WriteLine("2. If you want to create a model you are selling, you must create a model first.");
            }
            // The nested Path.Combine calls give <path>/Languages/English.txt. Each language file
            // is overwritten on every call, so edits made to these texts on disk are lost; changes
            // to the texts have to be made in this method.
            using (StreamWriter sw = new StreamWriter(Path.Combine(Path.Combine(path, "Languages"), "English.txt")))
            {
                // The whole set of menu labels and prompts is one line of entries joined by
                // semicolons, with no trailing newline. Entries keep their surrounding spaces, as
                // in ' # Spool added # ', so the spacing is part of each entry's text.
                sw.Write("Your printing companion in crime;How can I help ya buddy?;Spools;Models;Inventory;Maintanance;Sells;Export;Settings;Exit;Add spool;Edit spools;Show spools;Export;Back;Add model;Edit models;Show models;Export;Back;Add to inventory;Edit inventory;Show inventory;Export;Back;Add maintanance entry;Edit maintanance entry;Show maintanance entries;Export;Back;Add sold item;Edit sold items;Show sold items;Export;Back;Set kWh price;Set language;Set currency;Back;Brand;Color;Cost;Weight filament;Curr. weight filament;Nozzle temp;Bed temp;Material; # Spool added # ;Choose ID;If you want to delete an entry, write 'DeleteLine' to the next field;If you leave it blank, it won't be changed;Change brand;Change color;Change cost;Change weight;Change current weight;Change nozzle temp;Change bed temp;Change material type;Editing data..;Data edited on line: ; Remaining;Press any key..;Select;Choose filament ID;Name;Consumption (g);Time;Calculating models cost..;Adding model..;Change name;Change printing time;Change consumed filament;Change cost;Change used filament; Name; Time; Consumed; Cost; Filament used; Item name; Count;Choose row;Change item name;Change item count; # Item added # ; Action; Priority;Change action;Change priority;Maintanance action;Priority;Adding action..;Choose model (ID);Sold times;Selling price;Calculating profit..;Change name;Change consumed filament;Change sold times;Change selling price; Name; Spool used; Grams consumed; Sold times; Electricity cost; Cost to print; Profit on piece; Profit on all; Selling price; English; Czech; Russian; French; Spanish; Polish; German; Swedish; Norse;About program and support;We are very happy, that you gave chance this app and we hope it fulfilled your expectations;If you find the app useful and want to help further development, please consider our Patreon :;If you have some suggestions, found some bugs or etc., don't be afraid to contact us on contact@printing-helper.example");

            }
            // No keys are stored in these files, so only an entry's position identifies it. Adding
            // or removing an entry in one language shifts every later entry in that file.
            using (StreamWriter sw = new StreamWriter(Path.Combine(Path.Combine(path, "Languages"), "Czech.txt")))
            {
                // Contains non-ASCII letters. StreamWriter's UTF-8 output keeps them intact, but a
                // reader that decodes with a different encoding would garble them.
                sw.Write("Váš tiskařský kolega ve zbrani;Jak ti můžu pomoct, kamaráde?;Kotouče;Modely;Inventář;Údržba;Prodeje;Export;Nastavení;Vypnout;Přidat kotouč;Editace kotoučů;Zobrazení kotoučů;Export;Zpět;Přidat model;Editace modelů;Zobrazení modelů;Export;Zpět;Přidat do inventáře;Editace inventáře;Zobrazení inventáře;Export;Zpět;Přidat údržbový záznam;Editace údržbového záznamu;Zobrazení údržbových záznamů;Export;Zpět;Přidat prodanou věc;Editace prodaných věcí;Zobrazení prodaných věcí;Export;Zpět;Nastavit cenu kWh;Nastavit jazyk;Nastavit měnu;Zpět;Značka;Barva;Cena;Váha;Momentální váha;Tep. trysky;Tep. bedu;Materiál; # Kotouč přidán # ;Vyber ID;Pokud chcete záznam smazat, napište 'DeleteLine' do dalšího políčka;Pokud necháte prázdno, nebude nic ovlivněno;Změnit značku;Změnit barvu;Změnit cenu;Změnit váhu;Změnit momentální váhu;Změnit tep. trysky;Změnit tep. bedu;Změnit typ materiálu;Edituji data..;Data editována na řádku: ; Zbývá;Stiskni cokoliv..;Vyber;Vyber ID filamentu;Název;Spotřeba (g);Čas;Výpočet ceny modelu;Přidávání modelu..;Změna názvu;Změna tiskového času;Změna spotřebovaného materiálu;Změna ceny;Změna použitého filamentu; Název; Čas; Spotřebováno; Cena; Použit filament; Název; Počet;Vyber ID;Změnit název;Změnit počet; # Předmět přidán # ; Akce; Priorita;Změna akce;Změnit prioritu;Akce údržby;Priorita;Přidávání akce..;Vyber model (ID);Prodáno;Prodejní cena;Výpočet profitu..;Změnit název;Změnit spotřebovaný filament;Změnit počet prodání;Změnit prodejní cenu; Název; Použitý kotouč; Gramů spotřebováno; Prodáno; Náklady elektřiny; Náklady výtisku; Profit na kusu; Profit na všech; Prodejní cena; Angličtina (English); Čeština; Ruština; Francouzština; Španělština; Polština; Nemčina; Švédština; Norština;O programu a podpora programu;Jsme velmi rádi, že jste dali šanci této aplikaci a doufáme že to naplnilo vaše očekávání;Pokud je pro vás aplikace užitečná a chcete pomoct dalšímu vývoji, zvažte možnost našeho Patreonu: ;Pokud máte nějaké návrhy, našli jste nějaké bugy atd., nebojte se nás kontaktovat na contact@printing-helper.example");
            }
            // Cyrillic is where UTF-8 output matters most: each of these letters takes two bytes
            // in the written file.
            using (StreamWriter sw = new StreamWriter(Path.Combine(Path.Combine(path, "Languages"), "Russian.txt")))
            {
                sw.Write("Ваш коллега-печатник под прицелом;Чем могу помочь, дружище?;Колеса;Модели;Инвентарь;Обслуживание;Продажи;Экспорт;Настройки (Settings);Выключать;Добавить диск;Редактирование диска;Дисплей диска;Экспорт;Назад;Добавить модель;Редактирование модели;Отображение модели;Экспорт;Назад;Добавить в инвентарь;Редактирование инвентаря;Отображение инвентаря;Экспорт;Назад;Добавить запись об обслуживании;Редактирование записи технического обслуживания;Просмотр записей технического обслуживания;Экспорт;Назад;Добавить проданный товар;Редактирование проданных товаров;Отображение проданных товаров;Экспорт;Назад;Установить цену kWh;Установить язык (Lanugage settings);Nastavit měnu;Zpět;отметка;Цвет;Цена;Масса;Нынешний вес;°C сопло;°C шайбы;Материал; # Добавлена \u200B\u200Bстрока # ;Выберите ID;Если вы хотите удалить запись, введите «DeleteLine» в следующем поле.;Если вы оставите поле пустым, ничего не изменится.;Сменить бренд;Сменить цвет;Изменить цену;Изменить вес;Изменить текущий вес;Изменить °C Сопло;Изменить °C шайбы;Измените тип материала;Редактирование данных ..;Данные редактируются онлайн: ; Это остается;Нажми что угодно ..;Выбор;Выбор ID нить;Имя;Потребление (g);Время;Расчет цены модели;Добавление модели ..;Изменение имени;Изменить время печати;Изменение израсходованного материала;Изменение цены;Замена использованной нити; Имя; Время; Потребляется; Цена; Применить нить; Имя; Число;Выбор ID;Изменить имя;Изменить номер; # Тема добавлена \u200B\u200B# ; Действие; Приоритет;Изменение действия;Изменить приоритет;Действия по техническому обслуживанию;Приоритет;Добавление действия..;Выберите модель (ID);Продано;Цена продажи;Расчет прибыли..;Изменить имя;Замените израсходованную нить;Изменить количество продаж;Изменить цену продажи; Имя; Подержанное колесо; Израсходовано граммов; Продано; Затраты на электричество; Расходы на печать; Прибыль на штуку; Прибыль вообще; Цена продажи; английский (English); чешский язык; русский; французкий язык; испанский; Польский; Немецкий; Шведский; Норвежский;О программе и поддержке;Мы очень рады, что вы дали шанс этому приложению, и мы надеемся, что оно оправдало ваши ожидания; Если вы сочтете приложение полезным и хотите помочь в дальнейшем развитии, пожалуйста, обратите внимание на наш Patreon:; Если у вас есть предложения, обнаружены ошибки и т. Д. , не бойтесь писать нам на contact@printing-helper.example");
            }
            // Each using block closes its writer before the next one opens, so at most one
            // language file is held open at any moment.
            using (StreamWriter sw = new StreamWriter(Path.Combine(Path.Combine(path, "Languages"), "French.txt")))
            {
                // Apostrophes need no escaping inside a C# regular string literal; only double
                // quotes and backslashes would.
                sw.Write("Votre compagnon d'impression dans le crime;Comment puis-je t'aider mon pote ?;Bobines;Des modèles;Inventaire;Maintenance;Vend;Exportation;Paramètres (Settings);Sortir;Ajouter une bobine;Modifier les bobines;Afficher les bobines;Exportation;Sortir;Ajouter un modèle;Modifier les modèles;Afficher les modèles;Exportation;Sortir;Ajouter à l'inventaire;Modifier l'inventaire;Afficher l'inventaire;Exportation;Sortir;Ajouter une entrée de maintenance;Modifier l'entrée de maintenance;Afficher les entrées de maintenance;Exportation;Sortir;Ajouter un article vendu;Modifier les articles vendus;Afficher les articles vendus;Exportation;Sortir;Régler kWh le prix;Définir la langue (Language);Définir la devise;Sortir;Marque;Couleur;Coût;Filament de poids;Poids du filament maintenant;°C buse;°C lit;Matériel; # Bobine ajoutée # ;Choisir ID;Si vous souhaitez supprimer une entrée, écrivez 'DeleteLine' dans le champ suivant;Si vous le laissez vide, il ne sera pas modifié;Changer de marque;Changer de couleur;Changer le coût;Changer de poids;Modifier le poids actuel;Changer la température de la buse;Changer la température du lit;Changer le type de matériau;Modification des données..;Données éditées en ligne: ; Restant;appuyez sur une touche..;Sélectionner;Choisissez le filament ID;Nom;Consommation (g);Temps;Calcul du coût des modèles..;Ajout de modèle..;Changer de nom;Modifier l'heure d'impression;Changer le filament consommé;Changer le coût;Changer le filament utilisé; Nom; Temps; Consommé; Coût; Filament utilisé; Nom de l'article; Compter;Choisissez la ligne;Changer le nom de l'élément;Modifier le nombre d'articles; # Article ajouté # ; action; Priorité;Changer d'action;Modifier la priorité;Action d'entretien;Priorité;Ajout d'action..;Choisissez le modèle (ID);Vendu fois;Prix de vente;Calcul du bénéfice..;Changer de nom;Changer le filament consommé;Modifier les heures de vente;Modifier le prix de vente; Nom; Bobine utilisée; Grammes consommés; Vendu fois; Coût de l'électricité; Coût d'impression; Profit à la pièce; Profiter sur tous; Prix de vente; Anglais (English); Tchèque; Russe; Français; Espagnol; Polonais; Allemand; Suédois; Norrois;À propos du programme et du soutien;Nous sommes très heureux que vous ayez donné la chance à cette application et nous espérons qu'elle a répondu à vos attentes;Si vous trouvez l'application utile et souhaitez contribuer au développement ultérieur, veuillez considérer notre Patreon :; Si vous avez des suggestions, avez trouvé des bugs ou etc. , n'hésitez pas à nous contacter sur contact@printing-helper.example");
            }
            using (StreamWriter sw = new StreamWriter(Path.Combine(Path.Combine(path, "Languages"), "Spanish.txt")))
            {
                // The language names near the end of each file run from English to Norse. That is
                // the same order in which this method writes the language files.
                sw.Write("Tu compañero de imprenta en el crimen;¿Cómo puedo ayudarte amigo?;Carretes;Modelos;Inventario;Mantenimiento;Vende;Exportar;Ajustes (Settings);Salida;Agregar carrete;Editar carretes;Mostrar carretes;Exportar;Atrás;Agregar modelo;Editar modelos;Mostrar modelos;Exportar;Atrás;Agregar al inventario;Editar inventario;Mostrar inventario;Exportar;Atrás;Agregar entrada de mantenimiento;Editar entrada de mantenimiento;Mostrar entradas de mantenimiento;Exportar;Atrás;Agregar artículo vendido;Editar artículos vendidos;Mostrar artículos vendidos;Exportar;Atrás;Set kWh precio;Elegir lenguaje (Language);Establecer moneda;Atrás;Marca;Color;Costo;Filamento de peso;Peso del filamento ahora;°C de la boquilla;°C de la cama;Material; # Carrete agregado # ;Escoger ID;Si desea eliminar una entrada, escriba 'DeleteLine' en el siguiente campo;Si lo deja en blanco, no se cambiará;Cambiar de marca;Cambiar el color;Costo de cambio;Cambiar de peso;Cambiar el peso actual;Cambiar la temperatura de la boquilla;Cambiar la temperatura de la cama;Cambiar el tipo de material;Editando datos..;Datos editados en línea: ; Restante;presiona cualquier tecla..;Seleccione;Elige filamento ID;Nombre;Consumo (g);Tiempo;Cálculo del costo de los modelos..;Agregar modelo..;Cambiar nombre;Cambiar el tiempo de impresión;Cambiar el filamento consumido;Costo de cambio;Cambiar filamento usado; Nombre; Tiempo; Consumado; Costo; Filamento utilizado; Nombre del árticulo; Contar;Elige fila;Cambiar el nombre del artículo;Cambiar el recuento de artículos; # Elemento agregado # ; Acción; Prioridad;Cambiar acción;Cambiar prioridad;Acción de mantenimiento;Prioridad;Añadiendo acción..;Elige modelo (ID);Tiempos vendidos;Precio de venta;Calcular la ganancia..;Cambiar nombre;Cambiar el filamento consumido;Cambiar tiempos vendidos;Cambiar precio de venta; Nombre; Carrete utilizado; Gramos consumidos; Tiempos vendidos; Costo de electricidad; Costo de impresión; Beneficio en pieza; Benefíciese de todo; Precio de venta; Inglés (English); Checo; Ruso; Francés; Español; Polaco; Alemán; Sueco; Nórdico;Acerca del programa y el soporte;Estamos muy contentos de que haya dado la oportunidad a esta aplicación y esperamos que haya cumplido con sus expectativas; si encuentra la aplicación útil y desea ayudar a un mayor desarrollo, considere nuestro Patreon:; si tiene algunas sugerencias, encontró algunos errores, etc. , no tenga miedo de contactarnos en contact@printing-helper.example");
            }
            // Uses the same overwriting constructor as the others, so the file is replaced even
            // when it already holds identical text.
            using (StreamWriter sw = new StreamWriter(Path.Combine(Path.Combine(path, "Languages"), "Polish.txt")))
            {
                sw.Write("Twój towarzysz drukowania w zbrodni;Jak mogę pomóc kolego?;Szpule;Modele;Spis;Utrzymanie;Sprzedaje;Eksport;Ustawienia (Settings);Wyjście;Dodaj szpulę;Edytuj szpule;Pokaż szpule;Eksport;Plecy;Dodaj model;Edytuj modele;Pokaż modele;Eksport;Plecy;Dodaj do ekwipunku;Edytuj ekwipunek;Pokaż inwentarz;Eksport;Plecy;Dodaj wpis dotyczący konserwacji;Edytuj wpis dotyczący konserwacji;Pokaż wpisy dotyczące konserwacji;Eksport;Plecy;Dodaj sprzedany przedmiot;Edytuj sprzedane przedmioty;Pokaż sprzedane przedmioty;Eksport;Plecy;Ustaw cenę kWh;Ustaw język (Language);Set currency;Plecy;Marka;Kolor;Koszt;Waga żarnika;Waga żarnika teraz;°C Dysza;°C Łóżko;Materiał; # Dodano szpulę # ;Wybierać ID;Jeśli chcesz usunąć wpis, wpisz 'DeleteLine' w następnym polu;Jeśli zostawisz to puste, nie zostanie zmienione;Zmień markę;Zmień kolor;Zmień koszt;Zmień wagę;Zmień aktualną wagę;Zmień temperaturę dyszy;Zmień temperaturę łóżka;Zmień typ materiału;Edycja danych..;Dane edytowane online: ; Pozostały;naciśnij dowolny klawisz..;Wybierz;Wybierz żarnik ID;Nazwa;Konsumpcja (g);Czas;Obliczanie kosztów modeli..;Dodawanie modelu..;Zmień nazwę;Zmień czas drukowania;Zmień zużyty żarnik;Zmień koszt;Zmień używany filament; Nazwa; Czas; Strawiony; Koszt; Użyty żarnik; Nazwa przedmiotu; Liczyć;Wybierz wiersz;Zmień nazwę elementu;Zmień liczbę przedmiotów; # Pozycja dodana # ; Akcja; Priorytet;Zmień działanie;Zmień priorytet;Czynność konserwacyjna;Priorytet;Dodawanie akcji..;Wybierz model (ID);Sprzedane razy;Cena sprzedaży;Obliczanie zysku..;Zmień nazwę;Zmień zużyty żarnik;Zmień czasy sprzedaży;Zmień cenę sprzedaży; Nazwa; Używana szpula; Zużyte gramy; Sprzedane razy; Koszt energii elektrycznej; Koszt wydruku; Zysk na sztukę; Zysk ze wszystkich; Cena sprzedaży; Angielski (English); Czech; Rosyjski; Francuski; Hiszpański; Polskie; Niemiecki; Szwedzki; Nordycki;O programie i wsparciu;Jesteśmy bardzo szczęśliwi, że dałeś szansę tej aplikacji i mamy nadzieję, że spełniła Twoje oczekiwania;Jeśli uznasz aplikację za przydatną i chcesz pomóc w dalszym rozwoju, zastanów się nad naszym Patreonem :;Jeśli masz jakieś sugestie, znalazłeś błędy itp. , nie bój się skontaktować z nami pod adresem contact@printing-helper.example");
            }
            // The file name is the only link on disk between a language and its texts. Renaming it
            // here changes where those texts are found.
            using (StreamWriter sw = new StreamWriter(Path.Combine(Path.Combine(path, "Languages"), "German.txt")))
            {
                sw.Write("Ihr Druckbegleiter in der Kriminalität;Wie kann ich deinem Kumpel helfen?;Spulen;Modelle;Inventar;Instandhaltung;Verkauft;Export;Einstellungen (Settings);Ausgang;Spule hinzufügen;Spulen bearbeiten;Spulen anzeigen;Export;Zurück;Modell hinzufügen;Modelle bearbeiten;Modelle anzeigen;Export;Zurück;Zum Inventar hinzufügen;Inventar bearbeiten;Inventar anzeigen;Export;Zurück;Wartungseintrag hinzufügen;Wartungseintrag bearbeiten;Wartungseinträge anzeigen;Export;Zurück;Verkauften Artikel hinzufügen;Verkaufte Artikel bearbeiten;Verkaufte Artikel anzeigen;Export;Zurück;kWh-Preis einstellen;Sprache einstellen (Language);Set currency;Zurück;Marke;Farbe;Kosten;Gewicht Filament;Filament jetzt gewichten;°C Düsen;°C Bett;Material; # Spule hinzugefügt # ;Wählen ID;Wenn Sie einen Eintrag löschen möchten, schreiben Sie 'DeleteLine' in das nächste Feld;Wenn Sie es leer lassen, wird es nicht geändert;Marke ändern;Farbe ändern;Kosten ändern;Gewicht ändern;Aktuelles Gewicht ändern;Düsentemperatur ändern;Betttemperatur ändern;Materialart ändern;Daten bearbeiten..;Daten online bearbeitet: ; Verblieben;Drücke irgendeine Taste..;Auswählen;Filament wählen ID;Name;Verbrauch (g);Zeit;Berechnung der Modellkosten..;Modell hinzufügen..;Namen ändern;Druckzeit ändern;Verbrauchtes Filament wechseln;Kosten ändern;Gebrauchtes Filament wechseln; Name; Zeit; Verbraucht; Kosten; Verwendetes Filament; Artikelname; Zählen;Zeile auswählen;Artikelnamen ändern;Artikelanzahl ändern; # Artikel hinzugefügt # ; Handlung; Priorität;Aktion ändern;Priorität ändern;Wartungsaktion;Priorität;Aktion hinzufügen..;Modell wählen (ID);Verkaufte Zeiten;Verkaufspreis;Gewinnberechnung..;Namen ändern;Verbrauchtes Filament wechseln;Verkaufszeiten ändern;Verkaufspreis ändern; Name; Spule gebraucht; Gramm verbraucht; Verkaufte Zeiten; Stromkosten; Druckkosten; Stückgewinn; Profitieren Sie von allen; Verkaufspreis; Englisch (English); Tschechisch; Russisch; Französisch; Spanisch; Polieren; Deutsch; Schwedisch; Nordisch;Über Programm und Support;Wir freuen uns sehr, dass Sie dieser App die Chance gegeben haben und hoffen, dass sie Ihre Erwartungen erfüllt hat;Wenn Sie die App nützlich finden und Sie bei der Weiterentwicklung unterstützen möchten, beachten Sie bitte unseren Patreon :;Wenn Sie Vorschläge haben, Fehler gefunden oder etc. haben, zögern Sie nicht, uns unter contact@printing-helper.example zu kontaktieren");
            }
            using (StreamWriter sw = new StreamWriter(Path.Combine(Path.Combine(path, "Languages"), "Swedish.txt")))
            {
                // Entry boundaries depend only on the semicolons, so a space after one, as in ';
                // Ändra prioritet', becomes a leading space of the next entry.
                sw.Write("Din tryckkompis i brott;Hur kan jag hjälpa dig kompis?;Spolar;Modeller;Lager;Underhåll;Säljer;Exportera;inställningar (Settings);Utgång;Lägg till spole;Redigera spolar;Visa spolar;Exportera;Tillbaka;Lägg till modell;Redigera modeller;Visa modeller;Exportera;Tillbaka;Lägg till i lager;Redigera inventering;Visa inventering;Exportera;Tillbaka;Lägg till underhållspost;Redigera underhållspost;Visa underhållsposter;Exportera;Tillbaka;Lägg till såld vara;Edit sold items;Show sold items;Exportera;Tillbaka;Ställ in kWh-pris;Ställ in språk (Language);Ställ in valuta;Tillbaka;varumärke;Färg;Kosta;Vikt filament;Vikt filament nu;°C Munstycke;°C Säng;Material; # Spole tillagd # ;Välja ID;Om du vill ta bort en post, skriv 'DeleteLine' i nästa fält;Om du lämnar det tomt kommer det inte att ändras;Byt varumärke;Ändra färg;Ändra kostnad;Byt vikt;Ändra aktuell vikt;Ändra munstyckstemperatur;Ändra sängtemperatur;Ändra materialtyp;Redigera data..;Data redigeras online: ; Återstående;tryck valfri knapp..;Välj;Välj filament ID;namn;Konsumtion (g);Tid;Beräkna modellkostnad..;Lägger till modell..;Byt namn;Ändra utskriftstid;Byt förbrukad filament;Ändra kostnad;Byt använda filament; namn; Tid; Förbrukad; Kosta; Filament används; Föremålsnamn; Räkna;Välj rad;Ändra objektets namn;Ändra antal objekt; # Objekt har lagts till # ; Handling; Prioritet;Ändra åtgärd; Ändra prioritet;Underhållsåtgärd;Prioritet;Lägg till åtgärd..;Välj modell (ID);Sålda tider;Försäljningspris; Beräkna vinst..;Ändra namn;Ändra förbrukad filament;Ändra sålda tider;Ändra försäljningspris; Namn; Spole används; Förbrukade gram; Sålda tider; Elkostnad; Kostnad för utskrift; Vinst på styck; Vinst på alla; Säljande pris; Engelsk (English); tjeckiska; ryska; franska; spanska; Putsa; Tysk; Svenska; Nordisk;Om program och support;Vi är mycket glada att du gav den här appen chansen och vi hoppas att den uppfyllde dina förväntningar;Om du tycker att appen är användbar och vill hjälpa till med vidareutveckling, vänligen överväg vår Patreon :;Om du har några förslag, hittat några buggar eller etc., var inte rädd för att kontakta oss på contact@printing-helper.example");
            }
            // This is the last write in the method. If any earlier write throws, this file is not
            // refreshed, because nothing in the method catches exceptions.
            using (StreamWriter sw = new StreamWriter(Path.Combine(Path.Combine(path, "Languages"), "Norse.txt")))
            {
                sw.Write("Din trykkefølge i kriminalitet;Hvordan kan jeg hjelpe deg kompis?;Spoler;Modeller;Inventar;Vedlikehold;Selger;Eksport;Innstillinger (Settings);Exit;Legg til spole;Rediger spoler;Vis spoler;Eksport;Tilbake;Legg til modell;Rediger modeller;Vis modeller;Eksport;Tilbake;Legg til inventar;Rediger inventar;Vis inventar;Eksport;Tilbake;Legg til vedlikeholdsoppføring;Rediger vedlikeholdsoppføring;Vis vedlikeholdsoppføringer;Eksport;Tilbake;Legg til solgte varer;Rediger solgte varer;Vis solgte varer;Eksport;Tilbake;Angi kWh-pris;Angi språk (Language);Angi valuta;Tilbake;Merke;Farge;Kostnad;Vekt filament;Vekt filament nå;°C Munnstykke;°C Seng;Materiale; # Spole lagt til # ;Velge ID;Hvis du ønsker å slette en oppføring, skriv 'DeleteLine' til neste felt; Hvis du lar det stå tomt, vil det ikke bli endret;Bytt merke;Bytt farge;Endre kostnad;Bytt vekt;Endre gjeldende vekt;Endre dysetemperatur;Endre sengetemperatur;Endre materialtype;Redigering av data..;Data redigert på nettet: ; Gjenværende; Trykk på hvilken som helst tast..;Plukke ut;Velg filament ID;Navn;Forbruk (g);Tid;Beregne modeller kostnad..;Legger til modell..;Endre navn;Endre utskriftstid; Endre forbrukt filament; Endre kostnad; Endre brukt filament; Navn; Tid; Forbrukt; Koste; Filament brukt; Gjenstandsnavn; Telle;Velg rad;Endre varenavn;Endre vareantall; # Vare lagt til # ; Handling; Prioritet;Endre handling;Endre prioritet;Vedlikeholdshandling;Prioritet;Legg til handling..;Velg modell (ID);Solgte ganger;Salgspris;Beregning av fortjeneste..;Endre navn;Endre forbrukt filament;Endre salgstider;Endre salgspris; Navn; Spole brukt; gram konsumert; Solgte ganger; Elektrisitet kostnad; Kostnad for utskrift; Fortjeneste på stykke; Fortjeneste på alle; Salgspris; Engelsk (English); Tsjekkisk; Russisk; Fransk; Spansk; Pusse; Tysk; Svensk; Norrønt;Om program og støtte;Vi er veldig glade for at du ga sjansen til denne appen, og vi håper den oppfylte dine forventninger;Hvis du synes appen er nyttig og ønsker å hjelpe til med videre utvikling, kan du vurdere vår Patreon :;Hvis du har noen forslag, funnet noen feil eller etc., ikke vær redd for å kontakte oss på contact@printing-helper.example");
            }
        }
    }
}
