#!/bin/bash
DB=$(mktemp -u)
setsid make -s start DB=$DB &
trap 'kill -- -$!' EXIT
u=http://127.0.0.1:8080
for i in {1..120}; do curl -sf -o /dev/null $u/ && break; sleep 1; done
p=0 f=0
ok() { if "$@"; then ((p++)); else ((f++)); echo "FAIL: $*"; fi; }
page() { curl -sf $u/$1 | grep -q "<h1>$2</h1>"; }
ok page '' Home
ok page contect.aspx Contact
ok page guestbook.aspx Guestbook
h=$(curl -s $u/register.aspx | grep -o '__[A-Z]*" value="[^"]*' | sed 's/" value="/=/;s/+/%2B/g' | paste -sd\&)
post() { curl -s -d "$h&name=$1&tel=$2&email=$3&password=$4&registerNew=Register" -w '\n%{http_code} %header{location}' $u/register.aspx; }
ok grep -qx '302 /login.aspx' <<<"$(post Ann 1 a@x p1)"
post Bob 2 b@x p2 >/dev/null
ok test "$(sqlite3 $DB 'select name,tel,email,length(password) from data')" = $'Ann|1|a@x|68\nBob|2|b@x|68'
ok test $(ss -Htn dport 1433 | wc -l) = 1
pkill -g $! -x python3
ok test "$(post Eve 3 e@x p3 | head -c31)" = "<script>alert('error')</script>"
echo "$p passed, $f failed"
[ $f = 0 ]
