const weatherTime = time => time.replace('T', ' ').substring(0, 16);

function weatherRecordPage(api, row) {
    const form = document.getElementById('weather-record-filter');
    const load = () => fetch(api + '?' + new URLSearchParams(new FormData(form)))
        .then(response => response.json())
        .then(data => document.getElementById('weather-records').innerHTML = data.items.map(row).join(''));
    form.onsubmit = event => {
        event.preventDefault();
        load();
    };
    load();
}
