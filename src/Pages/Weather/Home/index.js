const weatherHomeArea = document.getElementById('FilterAreaId');

async function showWeatherHomeArea() {
    const area = weatherHomeArea.value ? await (await fetch('/api/weather/weather-area/' + weatherHomeArea.value)).json() : {};
    document.querySelectorAll('.weather-days').forEach(element => {
        element.dataset.location = area.location ?? '';
        weatherDaysWidget(element);
    });
    document.querySelectorAll('.weather-warning-single').forEach(element => {
        element.dataset.areaId = area.id ?? '';
        weatherWarningRecordSingleHomeWidget(element);
    });
}

weatherHomeArea.onchange = showWeatherHomeArea;
showWeatherHomeArea();
