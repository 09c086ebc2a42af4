#!/bin/bash
# Builds the site, starts it on a fresh database and checks each page's job.
make -s || exit 1
DB=$(mktemp -u)
setsid make -s start DB=$DB >/dev/null 2>&1 &
trap 'kill -- -$!' EXIT
u=http://127.0.0.1:8080
for i in $(seq 120); do curl -sf -o /dev/null $u/ && break; sleep 1; done
p=0 f=0
ok() { if "$@"; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $*"; fi; }
page() { curl -sf $u/$1 | grep -q "<h1>$2</h1>"; }
ok page '' Home
ok page contect.aspx Contact
ok page guestbook.aspx Guestbook
echo "$p passed, $f failed"
[ $f = 0 ]
