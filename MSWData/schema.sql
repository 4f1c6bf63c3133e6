-- ValtaTor database schema (PostgreSQL). Orders, deliveries, pickers and count lines are written
-- by other systems and the terminals; the client reads them and writes counts, station
-- assignments, put-away closing and picking tasks.

CREATE TABLE stanica (
    stnid    smallint PRIMARY KEY,
    naziv    text NOT NULL,
    magacin  text                       -- warehouse code: '01', '02', '00', ...
);

-- Every insert, update or delete of a watched table leaves one row here; the change pollers read
-- the rows after the last version they acknowledged.
CREATE TABLE promena (
    ver      bigserial PRIMARY KEY,
    entitet  text NOT NULL,
    id1      int,
    id2      int
);

-- Arguments: entity name, then the names of the row's columns that go to id1 and id2.
CREATE FUNCTION zabelezi_promenu() RETURNS trigger LANGUAGE plpgsql AS $$
DECLARE r jsonb := to_jsonb(COALESCE(NEW, OLD));
BEGIN
    INSERT INTO promena (entitet, id1, id2)
    VALUES (TG_ARGV[0], (r ->> TG_ARGV[1])::int, (r ->> TG_ARGV[2])::int);
    RETURN NULL;
END $$;

-- Inventory counts
CREATE TABLE popis (
    popid      serial PRIMARY KEY,
    naziv      text NOT NULL,
    lokacija   text,
    stid       smallint NOT NULL DEFAULT 0,  -- StatusiEnum.ESTAPOP
    tzapoceto  timestamp NOT NULL DEFAULT now()
);

CREATE TABLE popis_stanica (
    popid             int REFERENCES popis ON DELETE CASCADE,
    stnid             smallint REFERENCES stanica,
    dodeljena         boolean NOT NULL DEFAULT false,
    nepoznate_adrese  boolean NOT NULL DEFAULT false,
    PRIMARY KEY (popid, stnid)
);

CREATE TABLE popis_linija (
    popaid       serial PRIMARY KEY,
    popid        int NOT NULL REFERENCES popis ON DELETE CASCADE,
    stnid        smallint REFERENCES stanica,
    artikal      text,
    opis         text,
    adresa       text,
    adr_status   smallint NOT NULL DEFAULT 0,  -- StatusiEnum.ESTAADR
    kolicina     numeric,
    sifra_jm     text,
    vreme        timestamp NOT NULL DEFAULT now(),
    std_adresa   text,
    std_adresa2  text
);

-- Deliveries from suppliers, their receipts and lines, and the put-away records of the stations
CREATE TABLE prijem_dob (
    pridobid       serial PRIMARY KEY,
    broj_isporuke  text NOT NULL,
    stid           smallint NOT NULL DEFAULT 0,
    tzapoceto      timestamp DEFAULT now()
);

CREATE TABLE prijem (
    prid          serial PRIMARY KEY,
    pridobid      int NOT NULL REFERENCES prijem_dob ON DELETE CASCADE,
    broj_prijema  text NOT NULL,
    zstid         smallint NOT NULL DEFAULT 0   -- put-away task state, StatusiEnum.ESTATZAD
);

CREATE TABLE prijem_linija (
    praid       serial PRIMARY KEY,
    prid        int NOT NULL REFERENCES prijem ON DELETE CASCADE,
    br_reda     int,
    artikalno   text,
    artikal     text,
    potrebno    numeric NOT NULL DEFAULT 0,
    primljeno   numeric NOT NULL DEFAULT 0
);

CREATE TABLE prijem_stanica (
    pridobid  int REFERENCES prijem_dob ON DELETE CASCADE,
    stnid     smallint REFERENCES stanica,
    PRIMARY KEY (pridobid, stnid)
);

CREATE TABLE ulaganje (
    przaid      serial PRIMARY KEY,
    praid       int NOT NULL REFERENCES prijem_linija ON DELETE CASCADE,
    stnid       smallint REFERENCES stanica,
    kolicina    numeric NOT NULL,
    vreme       timestamp NOT NULL DEFAULT now(),
    adresa      text,
    adr_status  smallint NOT NULL DEFAULT 0
);

-- Orders, their lines and the picking tasks a slot split hands over
CREATE TABLE porudzbina (
    pid              serial PRIMARY KEY,
    broj_porudzbine  text NOT NULL,
    broj_kupca       text,
    grupaknj         text,
    aktivna          boolean NOT NULL DEFAULT true
);

CREATE TABLE porudzbina_linija (
    paid       serial PRIMARY KEY,
    pid        int NOT NULL REFERENCES porudzbina ON DELETE CASCADE,
    stnid      smallint REFERENCES stanica,  -- null: picked by hand (RUČNO)
    artikal    text,
    opis       text,
    kolicina   numeric NOT NULL DEFAULT 0,
    neto_masa  numeric NOT NULL DEFAULT 0
);

CREATE TABLE zadatak (
    zpaid   serial PRIMARY KEY,
    pid     int NOT NULL REFERENCES porudzbina ON DELETE CASCADE,
    paid    int NOT NULL UNIQUE REFERENCES porudzbina_linija ON DELETE CASCADE,
    slot    text NOT NULL,
    status  smallint NOT NULL DEFAULT 0   -- ZADATAK_STATI
);

CREATE VIEW msw_vw_zadacikomplet AS
SELECT p.pid, p.broj_porudzbine, p.broj_kupca, l.paid, l.artikal, l.opis, l.kolicina, l.neto_masa,
       s.naziv AS stanica, z.zpaid, z.slot, z.status
FROM porudzbina p
JOIN porudzbina_linija l ON l.pid = p.pid
LEFT JOIN stanica s ON s.stnid = l.stnid
LEFT JOIN zadatak z ON z.paid = l.paid;

-- Pickers and their current state
CREATE TABLE piker (
    pikid   serial PRIMARY KEY,
    ime     text NOT NULL,
    stanje  text
);

CREATE TRIGGER promena AFTER INSERT OR UPDATE OR DELETE ON stanica FOR EACH ROW EXECUTE FUNCTION zabelezi_promenu('STANICA', 'stnid');
CREATE TRIGGER promena AFTER INSERT OR UPDATE OR DELETE ON popis FOR EACH ROW EXECUTE FUNCTION zabelezi_promenu('POPIS', 'popid');
CREATE TRIGGER promena AFTER INSERT OR UPDATE OR DELETE ON popis_stanica FOR EACH ROW EXECUTE FUNCTION zabelezi_promenu('POPSTAN', 'popid', 'stnid');
CREATE TRIGGER promena AFTER INSERT OR UPDATE OR DELETE ON popis_linija FOR EACH ROW EXECUTE FUNCTION zabelezi_promenu('POPIS_LINIJA', 'popaid');
CREATE TRIGGER popis AFTER INSERT OR UPDATE OR DELETE ON popis_linija FOR EACH ROW EXECUTE FUNCTION zabelezi_promenu('POPIS', 'popid');
CREATE TRIGGER promena AFTER INSERT OR UPDATE OR DELETE ON prijem_dob FOR EACH ROW EXECUTE FUNCTION zabelezi_promenu('PRIJEMI', 'pridobid');
CREATE TRIGGER promena AFTER INSERT OR UPDATE OR DELETE ON prijem FOR EACH ROW EXECUTE FUNCTION zabelezi_promenu('PRIJEMI', 'pridobid');
CREATE TRIGGER promena AFTER INSERT OR UPDATE OR DELETE ON prijem_stanica FOR EACH ROW EXECUTE FUNCTION zabelezi_promenu('PRISTAN', 'pridobid', 'stnid');
CREATE TRIGGER promena AFTER INSERT OR UPDATE OR DELETE ON prijem_linija FOR EACH ROW EXECUTE FUNCTION zabelezi_promenu('PRIJEM_LINIJA', 'praid');
CREATE TRIGGER promena AFTER INSERT OR UPDATE OR DELETE ON ulaganje FOR EACH ROW EXECUTE FUNCTION zabelezi_promenu('ULAGANJE', 'przaid');
CREATE TRIGGER promena AFTER INSERT OR UPDATE OR DELETE ON porudzbina FOR EACH ROW EXECUTE FUNCTION zabelezi_promenu('PORUDZBINA', 'pid');
CREATE TRIGGER promena AFTER INSERT OR UPDATE OR DELETE ON porudzbina_linija FOR EACH ROW EXECUTE FUNCTION zabelezi_promenu('PORUDZBINA_LINIJA', 'paid');
CREATE TRIGGER porudzbina AFTER INSERT OR UPDATE OR DELETE ON porudzbina_linija FOR EACH ROW EXECUTE FUNCTION zabelezi_promenu('PORUDZBINA', 'pid');
CREATE TRIGGER promena AFTER INSERT OR UPDATE OR DELETE ON zadatak FOR EACH ROW EXECUTE FUNCTION zabelezi_promenu('ZADATAK', 'zpaid');
CREATE TRIGGER porudzbina AFTER INSERT OR UPDATE OR DELETE ON zadatak FOR EACH ROW EXECUTE FUNCTION zabelezi_promenu('PORUDZBINA', 'pid');
