-- Schema of the local database. Guids are stored as text in braces ({...}), booleans as 1/0.
CREATE TABLE Mandant (
    MandantenID GUID NOT NULL PRIMARY KEY,
    Mandantenname TEXT,
    BeraterNr INTEGER NOT NULL,
    MandantenNr INTEGER NOT NULL,
    Anwendung TEXT,
    Kostenstellen BIT NOT NULL DEFAULT 0,
    TagesgenaueUeStd BIT NOT NULL DEFAULT 0
);
CREATE TABLE Konfigurationsgruppen (
    KonfigurationsgruppenID GUID NOT NULL PRIMARY KEY,
    Bezeichnung TEXT,
    FK_MandantenID GUID NOT NULL
);
CREATE TABLE Mitarbeiter (
    PersID GUID NOT NULL PRIMARY KEY,
    PersNr INTEGER NOT NULL,
    Name TEXT,
    Vorname TEXT,
    FK_MandantenID GUID NOT NULL,
    FK_KonfigurationsgruppenID GUID NOT NULL,
    Soll_Jan DOUBLE, Soll_Feb DOUBLE, Soll_Maerz DOUBLE, Soll_April DOUBLE,
    Soll_Mai DOUBLE, Soll_Juni DOUBLE, Soll_Juli DOUBLE, Soll_Aug DOUBLE,
    Soll_Sep DOUBLE, Soll_Okt DOUBLE, Soll_Nov DOUBLE, Soll_Dez DOUBLE
);
CREATE TABLE Ausfallschluessel (
    AusfallschluesselID GUID NOT NULL PRIMARY KEY,
    Kennung TEXT NOT NULL,
    Bezeichnung TEXT,
    Pflichtschluessel BIT NOT NULL DEFAULT 0,
    Ueberstundenrelevant BIT NOT NULL DEFAULT 0,
    FK_MandantenID GUID NOT NULL
);
CREATE TABLE StandardArbeitszeit (
    StandardArbeitszeitID GUID NOT NULL PRIMARY KEY,
    Bezeichnung TEXT,
    Von TEXT NOT NULL,
    Bis TEXT NOT NULL,
    Montag BIT NOT NULL DEFAULT 0,
    Dienstag BIT NOT NULL DEFAULT 0,
    Mittwoch BIT NOT NULL DEFAULT 0,
    Donnerstag BIT NOT NULL DEFAULT 0,
    Freitag BIT NOT NULL DEFAULT 0,
    Samstag BIT NOT NULL DEFAULT 0,
    Sonntag BIT NOT NULL DEFAULT 0,
    FK_Ausfallschluessel GUID NOT NULL,
    Kostenstelle TEXT,
    FK_MandantenID GUID NOT NULL
);
CREATE TABLE StandardPause (
    StandardPauseID GUID NOT NULL PRIMARY KEY,
    FK_StandardArbeitszeit GUID NOT NULL,
    Von TEXT NOT NULL,
    Bis TEXT NOT NULL
);
CREATE TABLE Feiertagart (
    FeiertagartID GUID NOT NULL PRIMARY KEY,
    Bezeichnung TEXT,
    FK_MandantID GUID NOT NULL,
    FK_KonfigurationsgruppenID GUID NOT NULL
);
CREATE TABLE Feiertag (
    FeiertagID GUID NOT NULL PRIMARY KEY,
    Datum DATETIME NOT NULL,
    Bezeichnung TEXT,
    FK_FeiertagartID GUID NOT NULL
);
CREATE TABLE Arbeitszeitraum (
    ArbeitszeitraumID GUID NOT NULL PRIMARY KEY,
    FK_PersID GUID NOT NULL,
    Monat INTEGER NOT NULL,
    Jahr INTEGER NOT NULL,
    AnzahlPausen INTEGER NOT NULL DEFAULT 3,
    Freigegeben BIT NOT NULL DEFAULT 0,
    Exportiert BIT NOT NULL DEFAULT 0,
    Istarbeitszeit DOUBLE,
    Ueberstundenzeit DOUBLE
);
CREATE TABLE Arbeitstag (
    ArbeitstagID GUID NOT NULL PRIMARY KEY,
    FK_ArbeitszeitraumID GUID NOT NULL,
    Datum DATETIME NOT NULL,
    Von TEXT,
    Bis TEXT,
    FK_Ausfallschluessel GUID NOT NULL,
    Kostenstelle TEXT,
    UeberstundenVon TEXT,
    UeberstundenBis TEXT,
    Bemerkung TEXT
);
CREATE TABLE Pause (
    PauseID GUID NOT NULL PRIMARY KEY,
    FK_ArbeitstagID GUID NOT NULL,
    Von TEXT,
    Bis TEXT,
    Reihenfolge INTEGER NOT NULL
);
CREATE TABLE Version (
    DbVersionTool INTEGER NOT NULL PRIMARY KEY
);
INSERT INTO Version (DbVersionTool) VALUES (1);
-- Changed keys and deleted employees cascade, as the import's merge and the staff tab expect.
CREATE TRIGGER Mandant_ID_Cascade AFTER UPDATE OF MandantenID ON Mandant BEGIN
    UPDATE Konfigurationsgruppen SET FK_MandantenID = NEW.MandantenID WHERE FK_MandantenID = OLD.MandantenID;
    UPDATE Mitarbeiter SET FK_MandantenID = NEW.MandantenID WHERE FK_MandantenID = OLD.MandantenID;
    UPDATE Ausfallschluessel SET FK_MandantenID = NEW.MandantenID WHERE FK_MandantenID = OLD.MandantenID;
    UPDATE StandardArbeitszeit SET FK_MandantenID = NEW.MandantenID WHERE FK_MandantenID = OLD.MandantenID;
    UPDATE Feiertagart SET FK_MandantID = NEW.MandantenID WHERE FK_MandantID = OLD.MandantenID;
END;
CREATE TRIGGER Mitarbeiter_ID_Cascade AFTER UPDATE OF PersID ON Mitarbeiter BEGIN
    UPDATE Arbeitszeitraum SET FK_PersID = NEW.PersID WHERE FK_PersID = OLD.PersID;
END;
CREATE TRIGGER Ausfallschluessel_ID_Cascade AFTER UPDATE OF AusfallschluesselID ON Ausfallschluessel BEGIN
    UPDATE Arbeitstag SET FK_Ausfallschluessel = NEW.AusfallschluesselID WHERE FK_Ausfallschluessel = OLD.AusfallschluesselID;
    UPDATE StandardArbeitszeit SET FK_Ausfallschluessel = NEW.AusfallschluesselID WHERE FK_Ausfallschluessel = OLD.AusfallschluesselID;
END;
CREATE TRIGGER Mitarbeiter_Delete_Cascade AFTER DELETE ON Mitarbeiter BEGIN
    DELETE FROM Pause WHERE FK_ArbeitstagID IN (SELECT ArbeitstagID FROM Arbeitstag WHERE FK_ArbeitszeitraumID IN (SELECT ArbeitszeitraumID FROM Arbeitszeitraum WHERE FK_PersID = OLD.PersID));
    DELETE FROM Arbeitstag WHERE FK_ArbeitszeitraumID IN (SELECT ArbeitszeitraumID FROM Arbeitszeitraum WHERE FK_PersID = OLD.PersID);
    DELETE FROM Arbeitszeitraum WHERE FK_PersID = OLD.PersID;
END;
