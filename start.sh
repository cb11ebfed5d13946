#!/bin/sh
# Builds the app and serves it on http://127.0.0.1:8080/ (FastCGI Mono behind nginx).
set -e
cd "$(dirname "$0")"
app=src/SyncfusionTest.Scheduler/SyncfusionTest.Scheduler
dotnet build $app
[ -f $app/package.json ] && (cd $app && npm install)
fastcgi-mono-server4 /applications=/:$PWD/$app /socket=tcp:127.0.0.1:9000 &
trap "kill $!" EXIT
nginx -p "$PWD" -c nginx.conf
