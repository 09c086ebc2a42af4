DB = register.db

src/bin/BuildWebSite.dll: src/*.cs src/code/*.cs
	mkdir -p src/bin
	mcs -t:library -r:System.Web,System.Web.Extensions,System.Data,System.Configuration -out:$@ $^

start: src/bin/BuildWebSite.dll
	test -f $(DB) || sqlite3 $(DB) < src/register.sql
	python3 stubs/sqlserver.py $(DB) &
	fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 &
	nginx -p $(CURDIR) -c nginx.conf
