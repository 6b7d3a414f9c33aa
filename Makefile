SHELL = /bin/bash
.SHELLFLAGS = -ec
.ONESHELL:
.PHONY: build db fresh-db test run

SITE = src/FINANCE.Web
BIN = $(SITE)/Bin
SITE_URL = http://127.0.0.1:8080
PSQL = PGPASSWORD=erp psql -h 127.0.0.1 -U erp -d erp -q -v ON_ERROR_STOP=1
AS_POSTGRES = runuser -u postgres -- psql -q -v ON_ERROR_STOP=1

build: $(BIN)/FarPoint.Web.Spread.dll $(BIN)/AjaxControlToolkit.dll $(BIN)/Npgsql.dll

$(BIN)/%.dll: stubs/%/*.cs
	mkdir -p $(BIN)
	mcs -target:library -r:System.Web.dll -r:System.Drawing.dll -out:$@ stubs/$*/*.cs

$(BIN)/Npgsql.dll: build/packages.csproj
	dotnet build build/packages.csproj -o build/bin/out
	cp build/bin/out/*.dll $(BIN)/ && rm $(BIN)/packages.dll

# Lays the database when it is missing.
db:
	$(AS_POSTGRES) -tAc "select 1 from pg_database where datname = 'erp'" | grep -q 1 || $(MAKE) fresh-db

fresh-db:
	$(AS_POSTGRES) -c "drop database if exists erp with (force)" -c "drop role if exists erp" \
		-c "create role erp login password 'erp'" -c "create database erp owner erp"
	$(PSQL) -f $(SITE)/App_Data/schema.sql -f stubs/sqlserver.sql -f stubs/sample-data.sql

# Starts the fastcgi server in the background and nginx in the foreground; both stop when the recipe ends.
define serve
	mkdir -p tmp
	fastcgi-mono-server4 /applications=/:$(CURDIR)/$(SITE)/ /socket=tcp:127.0.0.1:9000 &
	trap 'kill $$(jobs -p) 2>/dev/null' EXIT
	nginx -p $(CURDIR)/ -c conf/nginx.conf
endef

run: build db
	echo "Serving $(SITE_URL)/TransportMod/Vehicle_Details.aspx (Ctrl-C stops it)"
	$(serve)

test: build fresh-db
	$(serve) &
	for i in $$(seq 120); do curl -sf -o /dev/null $(SITE_URL)/TransportMod/Vehicle_Details.aspx && break; sleep 1; done
	SITE_URL=$(SITE_URL) dotnet test tests
