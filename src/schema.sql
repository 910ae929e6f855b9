CREATE TABLE IF NOT EXISTS logins (uid serial PRIMARY KEY, uname text, pwd text, email text, active int);
CREATE TABLE IF NOT EXISTS items ("Itemid" serial PRIMARY KEY, "Iname" text, "Iimg" bytea, "Iprice" int, filename text);
CREATE TABLE IF NOT EXISTS carts ("ID" serial PRIMARY KEY, "IID" int, uid int);
