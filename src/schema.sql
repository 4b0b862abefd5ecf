CREATE TABLE TblTaskMaster (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    TaskTipId INTEGER NOT NULL,
    Aciklama TEXT NOT NULL,
    BaslangicTarihi TEXT,
    BitisTarihi TEXT,
    KisiId INTEGER,
    Durum INTEGER NOT NULL,
    Bildirim INTEGER NOT NULL,
    BazIslemTipId INTEGER,
    BazIslemId INTEGER,
    HedefIslemTipId INTEGER,
    HedefIslemId INTEGER,
    MasterId INTEGER,
    CariId INTEGER,
    RutId INTEGER,
    BagliTaskId INTEGER
);
